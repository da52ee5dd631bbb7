namespace MelsaTec
{
	public static class Event
	{
		public static string Button = StopReferenceFallback.Set(868);
	}
}
