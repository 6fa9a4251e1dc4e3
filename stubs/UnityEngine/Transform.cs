using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Transform: the place, rotation and scale of an object, relative to its
	/// parent, and its children.
	/// </summary>
	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1,1,1);

		public Transform parent  {
			get { return parentTransform; }
			set  {
				if(parentTransform!=null)  {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if(value!=null)  {
					value.children.Add(this);
				}
			}
		}

		public Vector3 localEulerAngles  {
			set { localRotation = Quaternion.Euler(value); }
		}

		/// The place in the world, through the places, rotations and scales of the parents.
		public Vector3 position  {
			get  {
				if(parentTransform==null)  {
					return localPosition;
				}
				return parentTransform.position + parentTransform.rotation*Vector3.Scale(parentTransform.lossyScale, localPosition);
			}
		}

		internal Quaternion rotation  {
			get { return parentTransform==null ? localRotation : parentTransform.rotation*localRotation; }
		}

		internal Vector3 lossyScale  {
			get { return parentTransform==null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)  {
			return children[index];
		}
	}
}
