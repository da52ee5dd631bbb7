namespace MelsaTec
{
	public static class CategoriesParallel
	{
		public static string Tip = StopReferenceFallback.Set(762);
	}
}
