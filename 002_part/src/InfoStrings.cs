public static class InfoStrings
{
	/// <summary>
	/// Decrypted once, when the type is first used.
	/// </summary>
	public static string Builtin = AttributeModeTime.Onfocus(0);
}
