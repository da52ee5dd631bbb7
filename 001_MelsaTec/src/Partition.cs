namespace MelsaTec
{
	public static class Partition
	{
		public static string Clr = StopReferenceFallback.Set(924);
	}
}
