namespace MelsaTec
{
	public static class HeadersVerification
	{
		public static string Wsz = StopReferenceFallback.Set(496);
	}
}
