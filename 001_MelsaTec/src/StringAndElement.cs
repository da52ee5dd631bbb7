namespace MelsaTec
{
	public static class StringAndElement
	{
		public static string Down = StopReferenceFallback.Set(258);
	}
}
