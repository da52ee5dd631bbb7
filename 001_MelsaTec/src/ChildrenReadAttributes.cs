namespace MelsaTec
{
	public static class ChildrenReadAttributes
	{
		public static string Day = StopReferenceFallback.Set(412);
	}
}
