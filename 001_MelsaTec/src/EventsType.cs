namespace MelsaTec
{
	public static class EventsType
	{
		public static string Control = StopReferenceFallback.Set(874);
	}
}
