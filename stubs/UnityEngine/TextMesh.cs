namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's TextMesh: the text an object shows.
	/// </summary>
	public class TextMesh : Component {
		public string text;
	}
}
