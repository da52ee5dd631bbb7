namespace MelsaTec
{
	public static class InfoResult
	{
		public static string Perm = StopReferenceFallback.Set(600);
	}
}
