namespace MelsaTec
{
	public static class File
	{
		public static string ChangedDescr = StopReferenceFallback.Set(410);
	}
}
