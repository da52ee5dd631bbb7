namespace MelsaTec
{
	public static class TextTypeattrResult
	{
		public static string Begindraga = StopReferenceFallback.Set(804);
	}
}
