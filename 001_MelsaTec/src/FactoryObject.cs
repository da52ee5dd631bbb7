namespace MelsaTec
{
	public static class FactoryObject
	{
		public static string Tooltip = StopReferenceFallback.Set(770);
	}
}
