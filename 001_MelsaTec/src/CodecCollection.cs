namespace MelsaTec
{
	public static class CodecCollection
	{
		public static string ValueSep = StopReferenceFallback.Set(632);
	}
}
