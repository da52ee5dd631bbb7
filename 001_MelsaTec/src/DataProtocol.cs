namespace MelsaTec
{
	public static class DataProtocol
	{
		public static string Oid = StopReferenceFallback.Set(346);
	}
}
