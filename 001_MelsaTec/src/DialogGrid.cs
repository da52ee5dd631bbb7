namespace MelsaTec
{
	public static class DialogGrid
	{
		public static string Dfcs = StopReferenceFallback.Set(854);
	}
}
