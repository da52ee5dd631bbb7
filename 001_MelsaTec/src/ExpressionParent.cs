namespace MelsaTec
{
	public static class ExpressionParent
	{
		public static string Selected = StopReferenceFallback.Set(886);
	}
}
