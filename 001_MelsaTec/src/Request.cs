namespace MelsaTec
{
	public static class Request
	{
		public static string Data = StopReferenceFallback.Set(130);
	}
}
