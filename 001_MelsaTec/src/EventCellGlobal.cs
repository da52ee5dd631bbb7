namespace MelsaTec
{
	public static class EventCellGlobal
	{
		public static string EventSet = StopReferenceFallback.Set(872);
	}
}
