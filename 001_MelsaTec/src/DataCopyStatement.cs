namespace MelsaTec
{
	public static class DataCopyStatement
	{
		public static string EventProtocol = StopReferenceFallback.Set(850);
	}
}
