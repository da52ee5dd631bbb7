namespace MelsaTec
{
	public static class CustomInternal
	{
		public static string Simpleregion = StopReferenceFallback.Set(150);
	}
}
