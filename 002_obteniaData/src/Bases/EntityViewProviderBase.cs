#region Using Directives
using System;

using obtenia.Entities;
#endregion

namespace obtenia.Data.Bases
{
	/// <summary>
	/// The base class of every view provider: the reads each provider implements for its view.
	/// </summary>
	/// <typeparam name="Entity">The view entity type.</typeparam>
	public abstract class EntityViewProviderBase<Entity> : IEntityViewProvider<Entity>
		where Entity : new()
	{
		#region Events

		/// <summary>
		/// Raised before a command is sent to the data source.
		/// </summary>
		public event EventHandler<CommandEventArgs> DataRequesting;

		/// <summary>
		/// Raised after a command has been sent to the data source.
		/// </summary>
		public event EventHandler<CommandEventArgs> DataRequested;

		/// <summary>
		/// Raises the <see cref="DataRequesting"/> event.
		/// </summary>
		protected virtual void OnDataRequesting(CommandEventArgs e)
		{
			if (DataRequesting != null)
			{
				DataRequesting(this, e);
			}
		}

		/// <summary>
		/// Raises the <see cref="DataRequested"/> event.
		/// </summary>
		protected virtual void OnDataRequested(CommandEventArgs e)
		{
			if (DataRequested != null)
			{
				DataRequested(this, e);
			}
		}

		#endregion

		#region Get Methods

		/// <summary>
		/// Gets the rows matching a where clause.
		/// </summary>
		public VList<Entity> Get(string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			return Get(null, whereClause, orderBy, start, pageLength, out count);
		}

		/// <summary>
		/// Gets the rows matching a where clause.
		/// </summary>
		public abstract VList<Entity> Get(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Gets all rows.
		/// </summary>
		public VList<Entity> GetAll(int start, int pageLength, out int count)
		{
			return GetAll(null, start, pageLength, out count);
		}

		/// <summary>
		/// Gets all rows.
		/// </summary>
		public abstract VList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		/// <summary>
		/// Gets the page <paramref name="start"/> of the rows matching a where clause.
		/// </summary>
		public VList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			return GetPaged(null, whereClause, orderBy, start, pageLength, out count);
		}

		/// <summary>
		/// Gets the page <paramref name="start"/> of the rows matching a where clause.
		/// </summary>
		public abstract VList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Gets the rows matching the filter parameters.
		/// </summary>
		public VList<Entity> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			return Find(null, parameters, orderBy, start, pageLength, out count);
		}

		/// <summary>
		/// Gets the rows matching the filter parameters.
		/// </summary>
		public abstract VList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		#endregion
	}
}
