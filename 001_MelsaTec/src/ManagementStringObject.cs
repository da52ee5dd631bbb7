namespace MelsaTec
{
	public static class ManagementStringObject
	{
		public static string Handle = StopReferenceFallback.Set(908);
	}
}
