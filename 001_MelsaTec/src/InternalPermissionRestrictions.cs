namespace MelsaTec
{
	public static class InternalPermissionRestrictions
	{
		public static string Miim = StopReferenceFallback.Set(312);
	}
}
