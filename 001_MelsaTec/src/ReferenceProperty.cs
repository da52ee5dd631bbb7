namespace MelsaTec
{
	public static class ReferenceProperty
	{
		public static string Seed = StopReferenceFallback.Set(942);
	}
}
