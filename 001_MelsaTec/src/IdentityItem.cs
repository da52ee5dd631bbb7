namespace MelsaTec
{
	public static class IdentityItem
	{
		public static string Connected = StopReferenceFallback.Set(272);
	}
}
