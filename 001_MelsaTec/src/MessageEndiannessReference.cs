namespace MelsaTec
{
	public static class MessageEndiannessReference
	{
		public static string Name = StopReferenceFallback.Set(326);
	}
}
