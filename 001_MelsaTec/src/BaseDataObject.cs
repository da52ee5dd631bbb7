namespace MelsaTec
{
	public static class BaseDataObject
	{
		public static string Sync = StopReferenceFallback.Set(424);
	}
}
