namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Physics: rays against the box colliders of the scene.
	/// </summary>
	public static class Physics {
		/// The nearest active box collider on the layer mask that the ray enters within distance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)  {
			hitInfo = new RaycastHit();
			float nearest = distance;
			foreach(BoxCollider collider in Object.FindObjectsOfType<BoxCollider>())  {
				float hit = collider.Hit(ray);
				if((layerMask & 1<<collider.gameObject.layer)!=0 && hit>=0 && hit<=nearest)  {
					nearest = hit;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider!=null;
		}
	}
}
