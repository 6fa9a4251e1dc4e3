namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Touch: where a finger is on the screen, and what it did this frame.
	/// </summary>
	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}
}
