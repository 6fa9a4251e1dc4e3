using System;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Application. There is no browser or player here: OpenURL, ExternalEval and
	/// Quit print what they were asked to do and open or run nothing; Quit raises quitting, for the
	/// host to end.
	/// </summary>
	public static class Application {
		/// The address of the page the game runs in, set by the host.
		public static string absoluteURL = "";
		public static event Action quitting;

		public static void OpenURL(string url)  {
			Console.WriteLine("OpenURL " + url);
		}

		public static void ExternalEval(string script)  {
			Console.WriteLine("ExternalEval " + script);
		}

		public static void Quit()  {
			Console.WriteLine("Quit");
			if(quitting!=null)  {
				quitting();
			}
		}
	}
}
