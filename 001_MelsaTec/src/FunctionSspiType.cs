namespace MelsaTec
{
	public static class FunctionSspiType
	{
		public static string NameWritebuffering = StopReferenceFallback.Set(892);
	}
}
