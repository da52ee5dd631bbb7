namespace MelsaTec
{
	public static class Callback
	{
		public static string Standard = StopReferenceFallback.Set(114);
	}
}
