namespace MelsaTec
{
	public static class StateViewEnumerator
	{
		public static string Check = StopReferenceFallback.Set(950);
	}
}
