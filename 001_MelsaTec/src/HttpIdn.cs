namespace MelsaTec
{
	public static class HttpIdn
	{
		public static string Show = StopReferenceFallback.Set(210);
	}
}
