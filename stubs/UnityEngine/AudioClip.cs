namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's AudioClip: a sound, known here only by its name.
	/// </summary>
	public class AudioClip : Object {
	}
}
