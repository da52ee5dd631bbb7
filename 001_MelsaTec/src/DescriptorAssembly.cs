namespace MelsaTec
{
	public static class DescriptorAssembly
	{
		public static string TimeMissing = StopReferenceFallback.Set(466);
	}
}
