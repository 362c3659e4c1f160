namespace obtenia.Data
{
	/// <summary>
	/// Defines how child entity types are treated during a deep load.
	/// </summary>
	public enum DeepLoadType
	{
		/// <summary>
		/// Load only the listed child types.
		/// </summary>
		IncludeChildren = 1,

		/// <summary>
		/// Load all child types except the listed ones.
		/// </summary>
		ExcludeChildren = 2,

		/// <summary>
		/// Ignore the list of child types.
		/// </summary>
		Ignore = 3,
	}
}
