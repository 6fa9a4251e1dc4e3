namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Screen: the size of the view in pixels, and whether the system cursor
	/// shows.
	/// </summary>
	public static class Screen {
		public static bool showCursor = true;
		public static int width = 800;
		public static int height = 600;
	}
}
