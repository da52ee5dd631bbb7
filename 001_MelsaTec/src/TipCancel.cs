namespace MelsaTec
{
	public static class TipCancel
	{
		public static string Nte = StopReferenceFallback.Set(508);
	}
}
