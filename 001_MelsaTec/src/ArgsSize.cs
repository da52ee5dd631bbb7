namespace MelsaTec
{
	public static class ArgsSize
	{
		public static string Time = StopReferenceFallback.Set(244);
	}
}
