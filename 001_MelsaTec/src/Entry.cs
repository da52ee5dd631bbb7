namespace MelsaTec
{
	public static class Entry
	{
		public static string Invalid = StopReferenceFallback.Set(460);
	}
}
