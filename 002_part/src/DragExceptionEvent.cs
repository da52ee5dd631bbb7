public static class DragExceptionEvent
{
	/// <summary>
	/// Resource key for the window icon.
	/// </summary>
	public static string Changed = AttributeModeTime.Onfocus(34);
}
