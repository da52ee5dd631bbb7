namespace MelsaTec
{
	public static class DescriptorAccessProperty
	{
		public static string Default = StopReferenceFallback.Set(436);
	}
}
