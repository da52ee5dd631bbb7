namespace MelsaTec
{
	public static class DirectoryCallbackMethod
	{
		public static string Right = StopReferenceFallback.Set(48);
	}
}
