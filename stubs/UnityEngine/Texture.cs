namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Texture: an image, known here only by its name.
	/// </summary>
	public class Texture : Object {
	}
}
