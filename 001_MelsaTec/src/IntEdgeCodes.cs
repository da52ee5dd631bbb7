namespace MelsaTec
{
	public static class IntEdgeCodes
	{
		public static string TimeName = StopReferenceFallback.Set(896);
	}
}
