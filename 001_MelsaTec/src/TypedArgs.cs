namespace MelsaTec
{
	public static class TypedArgs
	{
		public static string Mui = StopReferenceFallback.Set(648);
	}
}
