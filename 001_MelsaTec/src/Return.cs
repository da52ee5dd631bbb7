namespace MelsaTec
{
	public static class Return
	{
		public static string Destination = StopReferenceFallback.Set(474);
	}
}
