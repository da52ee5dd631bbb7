namespace MelsaTec
{
	public static class Comparisons
	{
		public static string Flg = StopReferenceFallback.Set(836);
	}
}
