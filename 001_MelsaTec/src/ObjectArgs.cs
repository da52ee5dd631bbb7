namespace MelsaTec
{
	public static class ObjectArgs
	{
		public static string Length = StopReferenceFallback.Set(502);
	}
}
