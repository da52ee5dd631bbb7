namespace MelsaTec
{
	public static class TreeManager
	{
		public static string Num = StopReferenceFallback.Set(612);
	}
}
