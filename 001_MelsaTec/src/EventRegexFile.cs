namespace MelsaTec
{
	public static class EventRegexFile
	{
		public static string Key = StopReferenceFallback.Set(548);
	}
}
