namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's TouchPhase: a finger went down, or came up, this frame.
	/// </summary>
	public enum TouchPhase {
		Began,
		Ended
	}
}
