namespace MelsaTec
{
	public static class AttributeRes
	{
		public static string Output = StopReferenceFallback.Set(316);
	}
}
