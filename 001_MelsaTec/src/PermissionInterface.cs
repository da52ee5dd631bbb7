namespace MelsaTec
{
	public static class PermissionInterface
	{
		public static string Message = StopReferenceFallback.Set(622);
	}
}
