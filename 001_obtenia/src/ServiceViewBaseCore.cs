#region Using Directives
using System;

using obtenia.Data;
using obtenia.Entities;
#endregion

namespace obtenia
{
	/// <summary>
	/// The base class of every view service: the reads that each view service
	/// implements against its own provider.
	/// </summary>
	/// <typeparam name="Entity">The entity type of the view.</typeparam>
	[CLSCompliant(true)]
	public abstract class ServiceViewBaseCore<Entity> where Entity : new()
	{
		/// <summary>
		/// Gets the rows matching the where clause, in the given order.
		/// </summary>
		public abstract VList<Entity> Get(string whereClause, string orderBy);

		/// <summary>
		/// Gets a page of the rows matching the where clause, in the given order.
		/// </summary>
		public abstract VList<Entity> Get(string whereClause, string orderBy, int start, int pageLength, out int totalCount);

		/// <summary>
		/// Gets a page of all the rows of the view.
		/// </summary>
		public abstract VList<Entity> GetAll(int start, int pageLength, out int totalCount);

		/// <summary>
		/// Gets a page of the rows matching the where clause, in the given order.
		/// </summary>
		public abstract VList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount);

		/// <summary>
		/// Finds a page of the rows matching the filter parameters.
		/// </summary>
		public abstract VList<Entity> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);
	}
}
