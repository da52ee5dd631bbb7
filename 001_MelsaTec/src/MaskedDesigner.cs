namespace MelsaTec
{
	public static class MaskedDesigner
	{
		/// <summary>
		/// Caption of the offline grace-expired message box.
		/// </summary>
		public static string Focus = StopReferenceFallback.Set(698);
	}
}
