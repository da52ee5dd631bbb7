namespace MelsaTec
{
	public static class ThreadClass
	{
		public static string Disconnect = StopReferenceFallback.Set(146);
	}
}
