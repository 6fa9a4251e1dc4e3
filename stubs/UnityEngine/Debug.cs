using System;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Debug: the log is the console.
	/// </summary>
	public static class Debug {
		public static void Log(object message)  {
			Console.WriteLine(message);
		}
	}
}
