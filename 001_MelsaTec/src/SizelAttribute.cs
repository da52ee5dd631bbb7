namespace MelsaTec
{
	public static class SizelAttribute
	{
		public static string Csidl = StopReferenceFallback.Set(250);
	}
}
