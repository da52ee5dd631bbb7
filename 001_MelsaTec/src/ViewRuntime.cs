namespace MelsaTec
{
	public static class ViewRuntime
	{
		public static string Calendar = StopReferenceFallback.Set(352);
	}
}
