namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Behaviour: the base of scripts, cameras and audio sources.
	/// </summary>
	public class Behaviour : Component {
	}
}
