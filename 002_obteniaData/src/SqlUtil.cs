using System;

namespace obtenia.Data
{
	/// <summary>
	/// Constants shared by the SQL providers.
	/// </summary>
	[CLSCompliant(true)]
	public static class SqlUtil
	{
		/// <summary>
		/// The name of the temporary paging table in a GetPaged text command; the providers give it
		/// a unique suffix on each call.
		/// </summary>
		public const string PAGE_INDEX = "#PageIndex";
	}
}
