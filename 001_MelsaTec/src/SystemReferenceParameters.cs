namespace MelsaTec
{
	public static class SystemReferenceParameters
	{
		public static string Create = StopReferenceFallback.Set(360);
	}
}
