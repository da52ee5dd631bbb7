namespace MelsaTec
{
	public static class PanelResults
	{
		public static string NameRevocation = StopReferenceFallback.Set(920);
	}
}
