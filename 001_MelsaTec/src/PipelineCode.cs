namespace MelsaTec
{
	public static class PipelineCode
	{
		public static string Notifications = StopReferenceFallback.Set(758);
	}
}
