namespace MelsaTec
{
	public static class DirectoryName
	{
		public static string Already = StopReferenceFallback.Set(858);
	}
}
