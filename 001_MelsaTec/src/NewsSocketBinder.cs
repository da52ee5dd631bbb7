namespace MelsaTec
{
	public static class NewsSocketBinder
	{
		public static string Replace = StopReferenceFallback.Set(912);
	}
}
