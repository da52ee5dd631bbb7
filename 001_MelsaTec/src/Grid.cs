namespace MelsaTec
{
	public static class Grid
	{
		public static string Descriptor = StopReferenceFallback.Set(162);
	}
}
