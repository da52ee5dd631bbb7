namespace MelsaTec
{
	public static class BaseEncoderButton
	{
		/// <summary>
		/// Empty-field default used by FieldTool, ObjectHelper and HtmlMethod.
		/// </summary>
		public static string Date = StopReferenceFallback.Set(26);
	}
}
