namespace MelsaTec
{
	public static class LevelWell
	{
		public static string Background = StopReferenceFallback.Set(906);
	}
}
