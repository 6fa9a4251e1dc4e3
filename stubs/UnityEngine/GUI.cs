namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's GUI. No screen is drawn here: DrawTexture keeps the last texture drawn and
	/// where, for the host to show.
	/// </summary>
	public static class GUI {
		public static Texture drawnTexture;
		public static Rect drawnPosition;

		public static void DrawTexture(Rect position, Texture image)  {
			drawnPosition = position;
			drawnTexture = image;
		}
	}
}
