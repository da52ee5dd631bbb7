namespace MelsaTec
{
	public static class ProviderImageInstance
	{
		public static string Processing = StopReferenceFallback.Set(538);
	}
}
