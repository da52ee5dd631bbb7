namespace MelsaTec
{
	public static class ClassTime
	{
		public static string Categories = StopReferenceFallback.Set(306);
	}
}
