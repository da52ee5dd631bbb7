namespace MelsaTec
{
	public static class Mutables
	{
		public static string Magic = StopReferenceFallback.Set(740);
	}
}
