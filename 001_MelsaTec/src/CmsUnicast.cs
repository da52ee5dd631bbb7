namespace MelsaTec
{
	public static class CmsUnicast
	{
		public static string Grid = StopReferenceFallback.Set(446);
	}
}
