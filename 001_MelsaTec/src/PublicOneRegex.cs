namespace MelsaTec
{
	public static class PublicOneRegex
	{
		public static string Cor = StopReferenceFallback.Set(938);
	}
}
