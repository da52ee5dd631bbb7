namespace MelsaTec
{
	public static class Client
	{
		public static string Oneclickactivate = StopReferenceFallback.Set(712);
	}
}
