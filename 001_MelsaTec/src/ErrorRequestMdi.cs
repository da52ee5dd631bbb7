namespace MelsaTec
{
	public static class ErrorRequestMdi
	{
		public static string BodyName = StopReferenceFallback.Set(862);
	}
}
