namespace MelsaTec
{
	public static class OptionDataAssembly
	{
		public static string Sid = StopReferenceFallback.Set(918);
	}
}
