namespace MelsaTec
{
	public static class HeaderEventPrompt
	{
		public static string GridMethbuilder = StopReferenceFallback.Set(732);
	}
}
