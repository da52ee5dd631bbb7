namespace MelsaTec
{
	public static class ObjectModAscii
	{
		public static string Icon = StopReferenceFallback.Set(174);
	}
}
