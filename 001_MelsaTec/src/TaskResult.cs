namespace MelsaTec
{
	public static class TaskResult
	{
		public static string Loading = StopReferenceFallback.Set(454);
	}
}
