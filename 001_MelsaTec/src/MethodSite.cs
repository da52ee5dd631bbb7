namespace MelsaTec
{
	public static class MethodSite
	{
		public static string Exception = StopReferenceFallback.Set(170);
	}
}
