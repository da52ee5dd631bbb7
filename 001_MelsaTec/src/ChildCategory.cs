namespace MelsaTec
{
	public static class ChildCategory
	{
		public static string Mouse = StopReferenceFallback.Set(826);
	}
}
