namespace MelsaTec
{
	public static class EnumerableSort
	{
		public static string String = StopReferenceFallback.Set(790);
	}
}
