namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Collider: what Physics.Raycast hits.
	/// </summary>
	public class Collider : Component {
	}
}
