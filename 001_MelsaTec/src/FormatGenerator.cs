namespace MelsaTec
{
	public static class FormatGenerator
	{
		public static string Changing = StopReferenceFallback.Set(216);
	}
}
