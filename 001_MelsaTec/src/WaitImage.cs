namespace MelsaTec
{
	public static class WaitImage
	{
		public static string Physical = StopReferenceFallback.Set(274);
	}
}
