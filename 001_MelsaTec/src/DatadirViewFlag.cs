namespace MelsaTec
{
	public static class DatadirViewFlag
	{
		public static string InvalidErase = StopReferenceFallback.Set(574);
	}
}
