namespace MelsaTec
{
	public static class ListModificationCollection
	{
		public static string Remove = StopReferenceFallback.Set(520);
	}
}
