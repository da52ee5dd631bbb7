namespace MelsaTec
{
	public static class Type
	{
		public static string Code = StopReferenceFallback.Set(566);
	}
}
