namespace MelsaTec
{
	public static class AndBlockContext
	{
		public static string Glossy = StopReferenceFallback.Set(416);
	}
}
