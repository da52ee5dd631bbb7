namespace MelsaTec
{
	public static class XsdCode
	{
		public static string Serialized = StopReferenceFallback.Set(80);
	}
}
