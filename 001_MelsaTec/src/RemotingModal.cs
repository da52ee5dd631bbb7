namespace MelsaTec
{
	public static class RemotingModal
	{
		public static string Node = StopReferenceFallback.Set(946);
	}
}
