namespace MelsaTec
{
	public static class SafeDataDelegate
	{
		public static string Will = StopReferenceFallback.Set(752);
	}
}
