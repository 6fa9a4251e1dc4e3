namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Time: the seconds a frame of the host takes.
	/// </summary>
	public static class Time {
		public static float deltaTime = 1f/30;
	}
}
