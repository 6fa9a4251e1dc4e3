using System;

/// <summary>
/// Tells any script, by name, which button was clicked or is under the mouse.
/// </summary>
public static class ButtonEvents {
	public static event Action<string> onClick;
	public static event Action<string> onHover;

	public static void TriggerClickEvent(string name)  {
		if(onClick!=null)  {
			onClick(name);
		}
	}

	public static void TriggerHoverEvent(string name)  {
		if(onHover!=null)  {
			onHover(name);
		}
	}
}
