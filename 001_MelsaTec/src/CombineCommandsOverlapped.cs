namespace MelsaTec
{
	public static class CombineCommandsOverlapped
	{
		public static string Comma = StopReferenceFallback.Set(532);
	}
}
