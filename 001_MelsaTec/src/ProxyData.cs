namespace MelsaTec
{
	public static class ProxyData
	{
		public static string Context = StopReferenceFallback.Set(62);
	}
}
