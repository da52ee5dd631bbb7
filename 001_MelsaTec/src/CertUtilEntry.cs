namespace MelsaTec
{
	public static class CertUtilEntry
	{
		public static string Privilege = StopReferenceFallback.Set(290);
	}
}
