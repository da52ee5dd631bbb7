namespace MelsaTec
{
	public static class SocketEncoding
	{
		public static string Block = StopReferenceFallback.Set(284);
	}
}
