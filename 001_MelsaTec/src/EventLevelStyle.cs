namespace MelsaTec
{
	public static class EventLevelStyle
	{
		public static string Open = StopReferenceFallback.Set(402);
	}
}
