namespace MelsaTec
{
	public static class FallbackStyleData
	{
		public static string Origin = StopReferenceFallback.Set(490);
	}
}
