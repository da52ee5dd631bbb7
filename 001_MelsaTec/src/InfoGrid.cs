namespace MelsaTec
{
	public static class InfoGrid
	{
		public static string DataBackwards = StopReferenceFallback.Set(426);
	}
}
