namespace MelsaTec
{
	public static class Wndclass
	{
		public static string Ctl = StopReferenceFallback.Set(388);
	}
}
