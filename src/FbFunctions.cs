using UnityEngine;

/// <summary>
/// The Facebook share's side of the game: logMessage is the log of what the share did.
/// </summary>
public class FbFunctions : MonoBehaviour {
	public static string logMessage = "";
}
