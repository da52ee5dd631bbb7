namespace MelsaTec
{
	public static class ViewNumberIdentifier
	{
		public static string Rich = StopReferenceFallback.Set(92);
	}
}
