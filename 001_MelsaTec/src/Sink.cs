namespace MelsaTec
{
	public static class Sink
	{
		public static string RightServer = StopReferenceFallback.Set(126);
	}
}
