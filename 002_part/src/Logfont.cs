public static class Logfont
{
	/// <summary>
	/// The string the window returns from Min.
	/// </summary>
	public static string Check = AttributeModeTime.Onfocus(44);
}
