namespace MelsaTec
{
	public static class StringCategorySearch
	{
		public static string Path = StopReferenceFallback.Set(954);
	}
}
