namespace MelsaTec
{
	public static class ProxyVariable
	{
		public static string Yellow = StopReferenceFallback.Set(68);
	}
}
