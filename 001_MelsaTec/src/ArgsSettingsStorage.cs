namespace MelsaTec
{
	public static class ArgsSettingsStorage
	{
		public static string Request = StopReferenceFallback.Set(406);
	}
}
