namespace MelsaTec
{
	public static class StartPixel
	{
		public static string Changed = StopReferenceFallback.Set(320);
	}
}
