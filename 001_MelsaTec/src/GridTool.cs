namespace MelsaTec
{
	public static class GridTool
	{
		public static string Async = StopReferenceFallback.Set(558);
	}
}
