namespace MelsaTec
{
	public static class StripGrid
	{
		public static string Tool = StopReferenceFallback.Set(296);
	}
}
