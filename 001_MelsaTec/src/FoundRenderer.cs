namespace MelsaTec
{
	public static class FoundRenderer
	{
		public static string Assembly = StopReferenceFallback.Set(526);
	}
}
