namespace MelsaTec
{
	public static class CodeList
	{
		public static string Property = StopReferenceFallback.Set(830);
	}
}
