namespace MelsaTec
{
	public static class AssemblyForServer
	{
		public static string DescrDomain = StopReferenceFallback.Set(808);
	}
}
