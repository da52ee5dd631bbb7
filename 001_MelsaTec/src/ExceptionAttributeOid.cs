namespace MelsaTec
{
	public static class ExceptionAttributeOid
	{
		public static string Arguments = StopReferenceFallback.Set(882);
	}
}
