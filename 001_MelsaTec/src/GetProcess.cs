namespace MelsaTec
{
	public static class GetProcess
	{
		public static string Per = StopReferenceFallback.Set(86);
	}
}
