namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's KeyCode: the keys the scripts read.
	/// </summary>
	public enum KeyCode {
		Escape = 27
	}
}
