namespace MelsaTec
{
	public static class BoxConverter
	{
		public static string Number = StopReferenceFallback.Set(136);
	}
}
