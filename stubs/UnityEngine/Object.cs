using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Object, the base of what a scene holds: its name, Instantiate, Destroy and
	/// the search of the scene by type.
	/// </summary>
	public class Object {
		public virtual string name { get; set; }

		/// A deep copy of a GameObject, in the scene, named after it with "(Clone)".
		public static Object Instantiate(Object original)  {
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			return copy;
		}

		/// Takes a GameObject and its children out of the scene.
		public static void Destroy(Object obj)  {
			GameObject gameObject = obj as GameObject;
			if(gameObject!=null)  {
				gameObject.transform.parent = null;
				gameObject.Remove();
			}
		}

		/// The components of type T on the active objects of the scene, in the scene's order.
		public static T[] FindObjectsOfType<T>() where T : Component  {
			List<T> found = new List<T>();
			foreach(GameObject gameObject in Engine.objects)  {
				if(gameObject.activeInHierarchy)  {
					foreach(Component component in gameObject.components)  {
						if(component is T)  {
							found.Add((T)component);
						}
					}
				}
			}
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Component  {
			T[] found = FindObjectsOfType<T>();
			return found.Length>0 ? found[0] : null;
		}
	}
}
