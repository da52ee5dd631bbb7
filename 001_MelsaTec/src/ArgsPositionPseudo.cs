namespace MelsaTec
{
	public static class ArgsPositionPseudo
	{
		public static string Captureblt = StopReferenceFallback.Set(806);
	}
}
