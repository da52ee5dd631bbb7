namespace MelsaTec
{
	public static class StoreBoolContext
	{
		public static string Mpwcdecl = StopReferenceFallback.Set(484);
	}
}
