namespace MelsaTec
{
	public static class ConversionUriColor
	{
		public static string Proxy = StopReferenceFallback.Set(846);
	}
}
