namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's LayerMask: one bit a layer.
	/// </summary>
	public struct LayerMask {
		public int value;

		public static implicit operator int(LayerMask mask)  {
			return mask.value;
		}

		public static implicit operator LayerMask(int value)  {
			LayerMask mask = new LayerMask();
			mask.value = value;
			return mask;
		}
	}
}
