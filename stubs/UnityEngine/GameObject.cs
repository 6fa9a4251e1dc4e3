using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's GameObject: a named object of the scene with its components, its layer and
	/// whether it is active. Its first component is its Transform.
	/// </summary>
	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public int layer;
		internal bool activeSelf = true;

		public GameObject(string name) : this(name, true)  {
		}

		/// What Resources loads stays out of the scene until it is instantiated.
		internal GameObject(string name, bool inScene)  {
			this.name = name;
			AddComponent<Transform>();
			if(inScene)  {
				Engine.objects.Add(this);
			}
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		internal bool activeInHierarchy { get { return activeSelf && (transform.parent==null || transform.parent.gameObject.activeInHierarchy); } }

		/// The first active object of the scene with that name, or null.
		public static GameObject Find(string name)  {
			foreach(GameObject gameObject in Engine.objects)  {
				if(gameObject.name==name && gameObject.activeInHierarchy)  {
					return gameObject;
				}
			}
			return null;
		}

		public T GetComponent<T>() where T : Component  {
			foreach(Component component in components)  {
				if(component is T)  {
					return (T)component;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()  {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value)  {
			activeSelf = value;
		}

		/// A copy of this object, of its components and of its children, in the scene under parent.
		internal GameObject Copy(Transform parent)  {
			GameObject copy = new GameObject(name);
			copy.layer = layer;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			for(int i=1; i<components.Count; i++)  {
				Component component = components[i].Clone();
				component.gameObject = copy;
				copy.components.Add(component);
			}
			foreach(Transform child in transform.children)  {
				child.gameObject.Copy(copy.transform);
			}
			return copy;
		}

		/// Takes this object and its children out of the scene's list.
		internal void Remove()  {
			Engine.objects.Remove(this);
			foreach(Transform child in transform.children)  {
				child.gameObject.Remove();
			}
		}
	}
}
