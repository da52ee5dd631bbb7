namespace MelsaTec
{
	public static class ReadConfiguration
	{
		public static string Menu = StopReferenceFallback.Set(102);
	}
}
