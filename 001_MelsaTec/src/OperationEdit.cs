namespace MelsaTec
{
	public static class OperationEdit
	{
		public static string Call = StopReferenceFallback.Set(448);
	}
}
