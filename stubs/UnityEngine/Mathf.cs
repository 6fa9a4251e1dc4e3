using System;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Mathf.
	/// </summary>
	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;

		/// The nearest whole number; halves go to the even one.
		public static float Round(float f)  {
			return MathF.Round(f);
		}
	}
}
