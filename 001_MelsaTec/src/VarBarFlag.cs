namespace MelsaTec
{
	public static class VarBarFlag
	{
		public static string Tab = StopReferenceFallback.Set(966);
	}
}
