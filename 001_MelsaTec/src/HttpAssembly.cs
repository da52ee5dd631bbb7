namespace MelsaTec
{
	public static class HttpAssembly
	{
		public static string Load = StopReferenceFallback.Set(736);
	}
}
