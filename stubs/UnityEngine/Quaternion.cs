using System;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Quaternion: a rotation.
	/// </summary>
	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)  {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0,0,0,1); } }

		/// Degrees about z, then about x, then about y, as Unity turns Euler angles.
		public static Quaternion Euler(Vector3 euler)  {
			return Turn(euler.y, new Vector3(0,1,0))*Turn(euler.x, new Vector3(1,0,0))*Turn(euler.z, new Vector3(0,0,1));
		}

		static Quaternion Turn(float degrees, Vector3 axis)  {
			float half = degrees*MathF.PI/360;
			Vector3 v = axis*MathF.Sin(half);
			return new Quaternion(v.x, v.y, v.z, MathF.Cos(half));
		}

		public static Quaternion Inverse(Quaternion rotation)  {
			return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)  {
			return new Quaternion(
				a.w*b.x + a.x*b.w + a.y*b.z - a.z*b.y,
				a.w*b.y + a.y*b.w + a.z*b.x - a.x*b.z,
				a.w*b.z + a.z*b.w + a.x*b.y - a.y*b.x,
				a.w*b.w - a.x*b.x - a.y*b.y - a.z*b.z);
		}

		/// The point turned by the rotation: p + w*t + q×t, where t = 2 q×p.
		public static Vector3 operator *(Quaternion rotation, Vector3 point)  {
			Vector3 q = new Vector3(rotation.x, rotation.y, rotation.z);
			Vector3 t = Vector3.Cross(q, point)*2;
			return point + t*rotation.w + Vector3.Cross(q, t);
		}
	}
}
