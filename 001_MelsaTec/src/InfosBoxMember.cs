namespace MelsaTec
{
	public static class InfosBoxMember
	{
		public static string Properties = StopReferenceFallback.Set(718);
	}
}
