using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's player loop, which the host runs: the objects of the scene and, each
	/// frame, Awake of new behaviours (once the scene has given them their inspector values), Start
	/// before their first Update, Update and OnGUI of every active behaviour, then the input that
	/// lasts one frame is cleared.
	/// </summary>
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();

		/// Empties the scene, for the host to build a new one.
		public static void NewScene()  {
			objects.Clear();
		}

		public static void Frame()  {
			MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach(MonoBehaviour behaviour in behaviours)  {
				if(!behaviour.awoken)  {
					behaviour.awoken = true;
					Send(behaviour, "Awake");
				}
			}
			foreach(MonoBehaviour behaviour in behaviours)  {
				if(!behaviour.started)  {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			foreach(MonoBehaviour behaviour in behaviours)  {
				Send(behaviour, "Update");
			}
			foreach(MonoBehaviour behaviour in behaviours)  {
				Send(behaviour, "OnGUI");
			}
			Input.ClearFrame();
		}

		/// Calls the behaviour's method of that name, where it has one. As in Unity, an exception is
		/// printed and the frame goes on.
		static void Send(MonoBehaviour behaviour, string message)  {
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(method==null)  {
				return;
			}
			try  {
				method.Invoke(behaviour, null);
			}
			catch(TargetInvocationException e)  {
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}
}
