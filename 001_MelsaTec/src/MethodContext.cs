namespace MelsaTec
{
	public static class MethodContext
	{
		public static string Recursion = StopReferenceFallback.Set(704);
	}
}
