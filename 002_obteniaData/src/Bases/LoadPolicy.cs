namespace obtenia.Data.Bases
{
	/// <summary>
	/// Defines how tracked entities are treated when data is loaded again.
	/// </summary>
	public enum LoadPolicy
	{
		/// <summary>
		/// Keep local changes.
		/// </summary>
		PreserveChanges = 0,

		/// <summary>
		/// Overwrite local changes.
		/// </summary>
		DiscardChanges = 1,
	}
}
