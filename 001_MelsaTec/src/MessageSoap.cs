namespace MelsaTec
{
	public static class MessageSoap
	{
		public static string Trust = StopReferenceFallback.Set(396);
	}
}
