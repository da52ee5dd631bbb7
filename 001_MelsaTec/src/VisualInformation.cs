namespace MelsaTec
{
	public static class VisualInformation
	{
		public static string Action = StopReferenceFallback.Set(744);
	}
}
