public static class AuthorityBox
{
	/// <summary>
	/// Used as the form's Name.
	/// </summary>
	public static string Out = AttributeModeTime.Onfocus(38);
}
