namespace MelsaTec
{
	public static class ButtonEnumeratorOriginal
	{
		public static string Bottom = StopReferenceFallback.Set(812);
	}
}
