namespace MelsaTec
{
	public static class ExportBarArgs
	{
		public static string System = StopReferenceFallback.Set(552);
	}
}
