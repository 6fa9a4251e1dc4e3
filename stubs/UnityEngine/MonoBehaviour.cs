namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's MonoBehaviour, the base of the scripts. Engine sends them Awake, Start,
	/// Update and OnGUI.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public static void print(object message)  {
			Debug.Log(message);
		}
	}
}
