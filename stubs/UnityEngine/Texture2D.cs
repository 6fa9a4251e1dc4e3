namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Texture2D: a blank image, as nothing is drawn here.
	/// </summary>
	public class Texture2D : Texture {
		public Texture2D(int width, int height)  {
		}
	}
}
