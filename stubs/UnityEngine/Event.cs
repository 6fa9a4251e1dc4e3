namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Event: the current GUI event, with the mouse in GUI space (pixels, y from
	/// the top).
	/// </summary>
	public class Event {
		public Vector2 mousePosition;

		public static Event current  {
			get  {
				Event guiEvent = new Event();
				guiEvent.mousePosition = new Vector2(Input.mousePosition.x, Screen.height-Input.mousePosition.y);
				return guiEvent;
			}
		}
	}
}
