using obtenia.Entities;

namespace obtenia.Data
{
	/// <summary>
	/// Defines the basic read operations of a view provider.
	/// </summary>
	/// <typeparam name="Entity">The view entity type.</typeparam>
	public interface IEntityViewProvider<Entity> where Entity : new()
	{
		/// <summary>
		/// Gets the rows matching a where clause.
		/// </summary>
		VList<Entity> Get(string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Gets a page of rows.
		/// </summary>
		VList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Gets all rows.
		/// </summary>
		VList<Entity> GetAll(int start, int pageLength, out int count);

		/// <summary>
		/// Gets the rows matching a set of filter parameters.
		/// </summary>
		VList<Entity> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);
	}
}
