namespace MelsaTec
{
	public static class MethodField
	{
		public static string RequestWrong = StopReferenceFallback.Set(774);
	}
}
