namespace MelsaTec
{
	public static class BuilderEntry
	{
		public static string Items = StopReferenceFallback.Set(58);
	}
}
