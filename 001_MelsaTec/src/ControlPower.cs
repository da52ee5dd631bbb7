namespace MelsaTec
{
	public static class ControlPower
	{
		public static string Protection = StopReferenceFallback.Set(840);
	}
}
