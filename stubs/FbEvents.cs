using System;

/// <summary>
/// Stand-in for the Facebook plug-in's events. Nothing reaches Facebook from here: the host reports
/// that a share ended, and the matching event is raised.
/// </summary>
public class FbEvents {
	public static event Action onShareSuccess;
	public static event Action<string> onErrorMessage;

	/// A share ended: well when error is null, else with that error message.
	public static void ShareEnded(string error)  {
		if(error==null && onShareSuccess!=null)  {
			onShareSuccess();
		}
		if(error!=null && onErrorMessage!=null)  {
			onErrorMessage(error);
		}
	}
}
