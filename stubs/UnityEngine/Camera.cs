using System;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Camera: a perspective view along the forward axis of its object, which
	/// turns screen points (pixels, y from the bottom) into rays and world points into screen points.
	/// </summary>
	public class Camera : Behaviour {
		public float fieldOfView = 60;

		/// The first camera of the scene.
		public static Camera main { get { return FindObjectOfType<Camera>(); } }

		public Ray ScreenPointToRay(Vector3 position)  {
			float height = MathF.Tan(fieldOfView*MathF.PI/360);
			float width = height*Screen.width/Screen.height;
			Vector3 direction = new Vector3((position.x/Screen.width*2-1)*width, (position.y/Screen.height*2-1)*height, 1);
			return new Ray(transform.position, transform.rotation*direction);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)  {
			Vector3 local = Quaternion.Inverse(transform.rotation)*(position-transform.position);
			float height = MathF.Tan(fieldOfView*MathF.PI/360)*local.z;
			float width = height*Screen.width/Screen.height;
			return new Vector3((local.x/width+1)/2*Screen.width, (local.y/height+1)/2*Screen.height, local.z);
		}
	}
}
