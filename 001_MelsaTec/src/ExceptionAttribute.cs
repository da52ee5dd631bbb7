namespace MelsaTec
{
	public static class ExceptionAttribute
	{
		public static string Visible = StopReferenceFallback.Set(878);
	}
}
