namespace MelsaTec
{
	public static class InterfaceWindows
	{
		public static string Getitemheight = StopReferenceFallback.Set(182);
	}
}
