using System;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's HideInInspector: a public field the inspector does not show.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}
}
