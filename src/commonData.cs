namespace FlyClock
{
	public static class commonData
	{
		// Joins the "title|seconds" entries of SPFiles; a Windows file name cannot hold it.
		public static string ItemSpStr = "*";
	}
}
