namespace MelsaTec
{
	public static class ContextBuilderWorker
	{
		/// <summary>
		/// Product name recognised by HtmlMethod.Invoke.
		/// </summary>
		public static string ChangedTrust = StopReferenceFallback.Set(610);
	}
}
