namespace MelsaTec
{
	public static class ColumnsInfoContext
	{
		public static string Manager = StopReferenceFallback.Set(382);
	}
}
