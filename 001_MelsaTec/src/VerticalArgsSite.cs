namespace MelsaTec
{
	public static class VerticalArgsSite
	{
		public static string Adapter = StopReferenceFallback.Set(230);
	}
}
