namespace MelsaTec
{
	public static class DocumentCall
	{
		public static string Inactive = StopReferenceFallback.Set(376);
	}
}
