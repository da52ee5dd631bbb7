namespace MelsaTec
{
	public static class Protection
	{
		public static string Metadata = StopReferenceFallback.Set(932);
	}
}
