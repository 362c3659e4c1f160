namespace obtenia.Data
{
	/// <summary>
	/// Exposes a collection of SQL filter parameters.
	/// </summary>
	public interface IFilterParameterCollection
	{
		/// <summary>
		/// Gets the filter parameters.
		/// </summary>
		SqlFilterParameterCollection GetParameters();
	}
}
