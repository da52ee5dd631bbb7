namespace MelsaTec
{
	public static class Pinning
	{
		public static string ContextVersion = StopReferenceFallback.Set(480);
	}
}
