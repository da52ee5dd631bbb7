namespace MelsaTec
{
	public static class SafeAggregation
	{
		public static string Form = StopReferenceFallback.Set(800);
	}
}
