namespace MelsaTec
{
	public static class EventOption
	{
		public static string Value = StopReferenceFallback.Set(300);
	}
}
