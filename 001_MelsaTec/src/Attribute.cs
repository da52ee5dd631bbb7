namespace MelsaTec
{
	public static class Attribute
	{
		public static string Getlimittext = StopReferenceFallback.Set(652);
	}
}
