namespace MelsaTec
{
	public static class NodeHostLogon
	{
		public static string Source = StopReferenceFallback.Set(438);
	}
}
