/*
 * Three floats with the vector arithmetic the other stubs use.
 */
using System;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Vector3: a point or a direction in the world.
	/// </summary>
	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)  {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0,0,0); } }
		public float magnitude { get { return MathF.Sqrt(x*x + y*y + z*z); } }
		/// <summary>
		/// A zero vector gives NaN parts here, where Unity returns zero for near-zero lengths.
		/// </summary>
		public Vector3 normalized { get { return this*(1/magnitude); } }
		/// <summary>
		/// Any index but 0 or 1 gives z here, where Unity throws.
		/// </summary>
		public float this[int index] { get { return index==0 ? x : index==1 ? y : z; } }

		public static Vector3 Scale(Vector3 a, Vector3 b)  {
			return new Vector3(a.x*b.x, a.y*b.y, a.z*b.z);
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)  {
			return new Vector3(a.y*b.z - a.z*b.y, a.z*b.x - a.x*b.z, a.x*b.y - a.y*b.x);
		}

		/// current moved toward target by maxDistanceDelta at most.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)  {
			Vector3 toTarget = target-current;
			float distance = toTarget.magnitude;
			if(distance<=maxDistanceDelta)  {
				return target;
			}
			return current + toTarget*(maxDistanceDelta/distance);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)  {
			return new Vector3(a.x+b.x, a.y+b.y, a.z+b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)  {
			return new Vector3(a.x-b.x, a.y-b.y, a.z-b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)  {
			return new Vector3(a.x*d, a.y*d, a.z*d);
		}

		/// Equal as in Unity: nearer than 0.00001 to each other.
		public static bool operator ==(Vector3 a, Vector3 b)  {
			Vector3 difference = a-b;
			return difference.x*difference.x + difference.y*difference.y + difference.z*difference.z < 1e-10f;
		}

		public static bool operator !=(Vector3 a, Vector3 b)  {
			return !(a==b);
		}

		public override bool Equals(object other)  {
			return other is Vector3 && this==(Vector3)other;
		}

		public override int GetHashCode()  {
			return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
		}
	}
}
