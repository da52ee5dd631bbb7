public static class StubBasicGateway
{
	/// <summary>
	/// Resource key for the background image.
	/// </summary>
	public static string Result = AttributeModeTime.Onfocus(26);
}
