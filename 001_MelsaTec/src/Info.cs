namespace MelsaTec
{
	public static class Info
	{
		public static string Publisher = StopReferenceFallback.Set(514);
	}
}
