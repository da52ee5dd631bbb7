namespace MelsaTec
{
	public static class SurrogateResultPing
	{
		public static string DescrTop = StopReferenceFallback.Set(958);
	}
}
