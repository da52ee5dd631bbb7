namespace MelsaTec
{
	public static class PipeOperatorTransaction
	{
		public static string Threadpool = StopReferenceFallback.Set(748);
	}
}
