namespace MelsaTec
{
	public static class EventHost
	{
		/// <summary>
		/// Product name recognised by HtmlMethod.Invoke.
		/// </summary>
		public static string NameUnresolved = StopReferenceFallback.Set(608);
	}
}
