namespace MelsaTec
{
	public static class OverlappedClientExpression
	{
		public static string Shared = StopReferenceFallback.Set(570);
	}
}
