namespace MelsaTec
{
	public static class ActivatorView
	{
		public static string Pos = StopReferenceFallback.Set(370);
	}
}
