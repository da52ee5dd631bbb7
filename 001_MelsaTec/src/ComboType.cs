namespace MelsaTec
{
	public static class ComboType
	{
		public static string Var = StopReferenceFallback.Set(778);
	}
}
