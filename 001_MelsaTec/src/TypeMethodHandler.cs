namespace MelsaTec
{
	public static class TypeMethodHandler
	{
		public static string Threads = StopReferenceFallback.Set(442);
	}
}
