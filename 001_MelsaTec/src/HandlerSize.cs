namespace MelsaTec
{
	public static class HandlerSize
	{
		public static string Skip = StopReferenceFallback.Set(108);
	}
}
