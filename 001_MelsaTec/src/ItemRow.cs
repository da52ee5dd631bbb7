namespace MelsaTec
{
	public static class ItemRow
	{
		public static string Enc = StopReferenceFallback.Set(902);
	}
}
