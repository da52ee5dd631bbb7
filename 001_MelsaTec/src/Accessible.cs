namespace MelsaTec
{
	public static class Accessible
	{
		/// <summary>
		/// Each of these holders decrypts its text once, when the holder type is first used.
		/// </summary>
		public static string Member = StopReferenceFallback.Set(0);
	}
}
