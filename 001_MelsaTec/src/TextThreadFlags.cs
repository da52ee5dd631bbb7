namespace MelsaTec
{
	public static class TextThreadFlags
	{
		public static string All = StopReferenceFallback.Set(786);
	}
}
