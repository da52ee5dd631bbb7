namespace MelsaTec
{
	public static class CaptionPropertyPermission
	{
		public static string ValueException = StopReferenceFallback.Set(822);
	}
}
