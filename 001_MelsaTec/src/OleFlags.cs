namespace MelsaTec
{
	public static class OleFlags
	{
		public static string Url = StopReferenceFallback.Set(646);
	}
}
