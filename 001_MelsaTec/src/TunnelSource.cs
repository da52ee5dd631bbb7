namespace MelsaTec
{
	public static class TunnelSource
	{
		public static string Stub = StopReferenceFallback.Set(586);
	}
}
