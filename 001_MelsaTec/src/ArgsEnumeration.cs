namespace MelsaTec
{
	public static class ArgsEnumeration
	{
		public static string Produced = StopReferenceFallback.Set(120);
	}
}
