namespace MelsaTec
{
	public static class AspConversion
	{
		/// <summary>
		/// Product name for which licence checks are skipped entirely.
		/// </summary>
		public static string Strip = StopReferenceFallback.Set(662);
	}
}
