namespace MelsaTec
{
	public static class ValuePointerSecurity
	{
		public static string Calg = StopReferenceFallback.Set(962);
	}
}
