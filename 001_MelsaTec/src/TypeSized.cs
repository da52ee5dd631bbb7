namespace MelsaTec
{
	public static class TypeSized
	{
		public static string Self = StopReferenceFallback.Set(710);
	}
}
