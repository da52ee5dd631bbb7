namespace MelsaTec
{
	public static class EncoderError
	{
		public static string ValueRefanytype = StopReferenceFallback.Set(794);
	}
}
