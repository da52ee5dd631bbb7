namespace MelsaTec
{
	public static class Control
	{
		public static string Descr = StopReferenceFallback.Set(234);
	}
}
