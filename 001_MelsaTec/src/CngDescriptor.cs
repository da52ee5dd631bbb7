namespace MelsaTec
{
	public static class CngDescriptor
	{
		public static string Event = StopReferenceFallback.Set(544);
	}
}
