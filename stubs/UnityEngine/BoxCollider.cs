using System;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's BoxCollider: a box of the given size around its object's place, turned
	/// and scaled with it.
	/// </summary>
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1,1,1);

		/// How far along the ray it enters the box, or -1 when it misses. The ray is brought into
		/// the box's own space, where each axis cuts it to the part between the two faces.
		internal float Hit(Ray ray)  {
			Quaternion inverse = Quaternion.Inverse(transform.rotation);
			Vector3 scale = transform.lossyScale;
			Vector3 unscale = new Vector3(1/scale.x, 1/scale.y, 1/scale.z);
			Vector3 origin = Vector3.Scale(unscale, inverse*(ray.origin-transform.position));
			Vector3 direction = Vector3.Scale(unscale, inverse*ray.direction);
			float near = 0;
			float far = float.PositiveInfinity;
			for(int axis=0; axis<3; axis++)  {
				float half = size[axis]/2;
				if(direction[axis]==0)  {
					if(Math.Abs(origin[axis])>half)  {
						return -1;
					}
					continue;
				}
				float enter = (-half-origin[axis])/direction[axis];
				float leave = (half-origin[axis])/direction[axis];
				near = Math.Max(near, Math.Min(enter, leave));
				far = Math.Min(far, Math.Max(enter, leave));
			}
			return near<=far ? near : -1;
		}
	}
}
