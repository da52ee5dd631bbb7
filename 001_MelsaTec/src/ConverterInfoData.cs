namespace MelsaTec
{
	public static class ConverterInfoData
	{
		public static string Spi = StopReferenceFallback.Set(140);
	}
}
