namespace MelsaTec
{
	public static class ViewToolAudit
	{
		/// <summary>
		/// Element name of the module list in the licence XML.
		/// </summary>
		public static string Processor = StopReferenceFallback.Set(564);
	}
}
