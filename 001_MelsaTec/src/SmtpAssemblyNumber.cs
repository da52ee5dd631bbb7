namespace MelsaTec
{
	public static class SmtpAssemblyNumber
	{
		public static string Link = StopReferenceFallback.Set(658);
	}
}
