namespace MelsaTec
{
	public static class FileWebElement
	{
		public static string Root = StopReferenceFallback.Set(890);
	}
}
