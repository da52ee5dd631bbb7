namespace MelsaTec
{
	public static class ComparerConnectionComplete
	{
		public static string Membership = StopReferenceFallback.Set(38);
	}
}
