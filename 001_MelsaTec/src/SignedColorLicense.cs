namespace MelsaTec
{
	public static class SignedColorLicense
	{
		public static string Cert = StopReferenceFallback.Set(470);
	}
}
