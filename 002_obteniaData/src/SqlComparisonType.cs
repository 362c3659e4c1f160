namespace obtenia.Data
{
	/// <summary>
	/// Kinds of comparison used when building SQL filters.
	/// </summary>
	public enum SqlComparisonType
	{
		/// <summary>
		/// Exact match.
		/// </summary>
		Equals = 0,

		/// <summary>
		/// Value starts with the text.
		/// </summary>
		StartsWith = 1,

		/// <summary>
		/// Value ends with the text.
		/// </summary>
		EndsWith = 2,

		/// <summary>
		/// Value contains the text.
		/// </summary>
		Contains = 3,

		/// <summary>
		/// Pattern match.
		/// </summary>
		Like = 4,
	}
}
