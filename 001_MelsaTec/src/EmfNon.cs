namespace MelsaTec
{
	public static class EmfNon
	{
		public static string Header = StopReferenceFallback.Set(42);
	}
}
