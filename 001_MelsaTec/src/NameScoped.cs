namespace MelsaTec
{
	public static class NameScoped
	{
		public static string Sort = StopReferenceFallback.Set(640);
	}
}
