using UnityEngine;

/// <summary>
/// Runs a level. The menus only keep a reference to it.
/// </summary>
public class LevelManager : MonoBehaviour {
}
