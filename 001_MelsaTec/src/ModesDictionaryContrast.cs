namespace MelsaTec
{
	public static class ModesDictionaryContrast
	{
		public static string Sub = StopReferenceFallback.Set(28);
	}
}
