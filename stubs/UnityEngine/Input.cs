using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Input. The host sets it before each frame: the keys and buttons that went
	/// down or up, the buttons held, the touches and the mouse (pixels, y from the bottom). Engine
	/// clears what lasts one frame after it.
	/// </summary>
	public static class Input {
		public static List<KeyCode> keysDown = new List<KeyCode>();
		public static List<string> buttonsHeld = new List<string>();
		public static List<string> buttonsDown = new List<string>();
		public static List<string> buttonsUp = new List<string>();
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)  {
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)  {
			return keysDown.Contains(key);
		}

		public static bool GetButton(string buttonName)  {
			return buttonsHeld.Contains(buttonName);
		}

		public static bool GetButtonDown(string buttonName)  {
			return buttonsDown.Contains(buttonName);
		}

		public static bool GetButtonUp(string buttonName)  {
			return buttonsUp.Contains(buttonName);
		}

		internal static void ClearFrame()  {
			keysDown.Clear();
			buttonsDown.Clear();
			buttonsUp.Clear();
			touches = new Touch[0];
		}
	}
}
