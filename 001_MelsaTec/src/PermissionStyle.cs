namespace MelsaTec
{
	public static class PermissionStyle
	{
		public static string Toright = StopReferenceFallback.Set(928);
	}
}
