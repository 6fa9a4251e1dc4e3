using System;

/// <summary>
/// Stand-in for the GameAnalytics plug-in: nothing is sent from here; a design event is printed.
/// </summary>
public class GA {
	public static class API {
		public static class Design {
			public static void NewEvent(string eventName)  {
				Console.WriteLine("GA design event " + eventName);
			}
		}
	}
}
