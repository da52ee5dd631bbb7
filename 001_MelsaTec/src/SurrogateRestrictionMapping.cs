namespace MelsaTec
{
	public static class SurrogateRestrictionMapping
	{
		/// <summary>
		/// Message text shown when a recheck fails offline past grace.
		/// </summary>
		public static string Color = StopReferenceFallback.Set(664);
	}
}
