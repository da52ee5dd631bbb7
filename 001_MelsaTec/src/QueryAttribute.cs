namespace MelsaTec
{
	public static class QueryAttribute
	{
		public static string Body = StopReferenceFallback.Set(766);
	}
}
