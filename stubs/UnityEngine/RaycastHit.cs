namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's RaycastHit: the collider a ray hit.
	/// </summary>
	public struct RaycastHit {
		public Collider collider;
	}
}
