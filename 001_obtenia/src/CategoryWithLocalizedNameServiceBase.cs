using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;

using obtenia.Data;
using obtenia.Entities;
using obtenia.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace obtenia
{	
	#region CategoryWithLocalizedNameServiceBase
	
	/// <summary>
	/// Provides business services applicable to <see cref="CategoryWithLocalizedName"/> instances.
	/// </summary>	
	
	[DataObject]
	public class CategoryWithLocalizedNameServiceBase : ServiceViewBase<CategoryWithLocalizedName>
	{	
		#region Declarations

		/// <summary>
		/// Stores the name of the policy layer to use when controlling exception management.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
				
		/// <summary>
		/// Stores a flag that if set to true, the ConnectionScope class provides any necessary 
		/// underlying DataRepository TransactionManager automatically for single calls (that do not otherwise
		/// specify an external TransactionManager/ConnectionScope context).
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// Stores a constant integer used to indicate the default page size to use or lack of specific value.
		/// </summary>
		/// <remarks>
		/// Using this value indicates to the underlying data access layer that is responsible for querying the 
		/// database that there should be no client-side filtering performed after retrieval from the database, and 
		/// the call should attempt to return all "records" if possible.
		/// </remarks>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes any dependant parameters for the current instance.
		/// </summary>
		public CategoryWithLocalizedNameServiceBase()
		{
		
		}
		#endregion
	
		#region CategoryWithLocalizedNameServiceBase methods
		
		/// <summary>
		/// Initializes a new <see cref="CategoryWithLocalizedName"/> instance.
		/// </summary>
		/// <param name="id">A <see cref="System.Int32"/> instance.</param>
		/// <param name="idLabel">A <see cref="System.Int32"/> instance.</param>
		/// <param name="parentId">A <see cref="System.Nullable&lt;System.Int32&gt;"/> instance.</param>
		/// <param name="localizedName">A <see cref="System.String"/> instance.</param>
		/// <param name="idLanguage">A <see cref="System.Int32"/> instance.</param>
		/// <param name="languageName">A <see cref="System.String"/> instance.</param>
		/// <returns>A new <see cref="CategoryWithLocalizedName"/> instance.</returns>
		public static CategoryWithLocalizedName CreateCategoryWithLocalizedName(System.Int32 id, System.Int32 idLabel, System.Nullable<System.Int32> parentId, System.String localizedName, System.Int32 idLanguage, System.String languageName)
		{			
			// No argument is validated. Null strings are stored as given, and parentId may be
			// null. The new record is not fetched from or saved to the view.
			CategoryWithLocalizedName entity = new CategoryWithLocalizedName();			
			entity.Id = id;
			entity.IdLabel = idLabel;
			entity.ParentId = parentId;
			entity.LocalizedName = localizedName;
			entity.IdLanguage = idLanguage;
			entity.LanguageName = languageName;
			// The instance is returned unsaved. The view is read-only, so this only builds an
			// in-memory record.
			return entity;
		}
		
		#region Get methods

		/// <summary>
		/// Gets a collection of <see cref="CategoryWithLocalizedName"/>s using a dynamically created SQL statement to query the underlying view.
		/// The results are filtered and ordered according to the parameters given.
		/// </summary>
		/// <param name="whereClause">The full text WHERE clause to use in querying the data source (without the "WHERE" keyword). 
		/// <para>
		/// This string MUST be correctly constructed and well-formed and use the names and values from the metadata of this entity, and the underlying database field names, NOT the .NET Type names/value names.
		/// </para>
		/// </param>
		/// <param name="orderBy">
		/// Optional column expressions to use to order the items retrieved from the repository.
		/// <para>
		/// This string MUST be correctly constructed and well-formed and use ONLY the names and values from the metadata of this entity, and the underlying database field names, NOT the .NET Type names/value names.
		/// </para>
		/// </param>
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.
		/// <br/>
		/// </returns>
		/// <exception cref="ArgumentNullException">If one or more required arguments are null.</exception>
		/// <exception cref="DataException">If the underlying ISearchable instance encounters a DataAccessException or other underlying storage error.</exception>
		/// <exception cref="EntityNotFoundException">May be thrown if the key(s) provided matche no entity in the underlying persistant store.</exception>		
		public override VList<CategoryWithLocalizedName> Get(string whereClause, string orderBy)
		{		
			// Only the first page is fetched, starting at row 0 and holding at most
			// defaultMaxRecords (10000) rows. For example, with 12000 matching rows only the first
			// 10000 are returned. The count is discarded here.
			int count = -1;
			return Get(whereClause, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets a collection of <see cref="CategoryWithLocalizedName"/>s using a dynamically created SQL statement to query the underlying view.
		/// The results are filtered and ordered according to the parameters given.
		/// </summary>
		/// <param name="whereClause">The full text WHERE clause to use in querying the data source (without the "WHERE" keyword). 
		/// <para>
		/// This string MUST be correctly constructed and well-formed and use the names and values from the metadata of this entity, and the underlying database field names, NOT the .NET Type names/value names.
		/// </para>
		/// </param>
		/// <param name="orderBy">
		/// Optional column expressions to use to order the items retrieved from the repository.
		/// <para>
		/// This string MUST be correctly constructed and well-formed and use ONLY the names and values from the metadata of this entity, and the underlying database field names, NOT the .NET Type names/value names.
		/// </para>
		/// </param>
		/// <param name="start">The row number, beginning with 0, at which to start checking/retrieving items.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="totalCount">Returns the total number of items that match the where clause criteria, if any. Useful for doing numeric paging.</param>
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.
		/// <br/>
		/// </returns>
		/// <exception cref="ArgumentNullException">If one or more required arguments are null.</exception>
		/// <exception cref="DataException">If the underlying ISearchable instance encounters a DataAccessException or other underlying storage error.</exception>
		/// <exception cref="EntityNotFoundException">May be thrown if the key(s) provided matche no entity in the underlying persistant store.</exception>		
		public override VList<CategoryWithLocalizedName> Get(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			VList<CategoryWithLocalizedName> list = null;
			// -1 is what the caller sees if an error is swallowed before the provider assigns the
			// count.
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// The transaction is obtained before the provider call so the catch block has a
				// handle to roll back if the query fails.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// The provider comes from the current ConnectionScope, the same scope that
				// supplied transactionManager, so the query runs inside that transaction.
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				
				list = DataRepository.CategoryWithLocalizedNameProvider.Get(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

			}
			catch(Exception ex)
			{
				// The null check covers ValidateOrCreateTransaction itself throwing, since
				// transactionManager is then never assigned. The IsOpen check keeps Rollback from
				// running on a transaction that is already closed.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
			
				// HandleException decides the outcome. When it returns true the original exception
				// is rethrown with its stack intact. When it returns false the error is swallowed
				// and the caller gets a null list, with no exception to say the query failed.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is null when an exception was handled without a rethrow. Callers should not
			// assume a non-null list.
			return list;
		}

		/// <summary>
		/// Gets the all <see cref="CategoryWithLocalizedName"/> objects.
		/// </summary>
		/// <returns>Returns a collection containing all the <see cref="CategoryWithLocalizedName"/> objects.</returns>		
		/// <remarks>
		/// Select records from the underlying database.
		/// </remarks>
		public virtual VList<CategoryWithLocalizedName> GetAll()
		{
			// Same limit as Get: rows past the first 10000 are not returned, and the count is
			// thrown away.
			int count = -1;
			return GetAll(0,defaultMaxRecords,out count);
		}
		
		/// <summary>
		/// Gets a page of all <see cref="CategoryWithLocalizedName"/> objects.
		/// </summary>
		/// <param name="start">The row number, beginning with 0, at which to start checking/retrieving items.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="totalCount">Returns the total number of items, if any. Useful for doing numeric paging.</param>
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.</returns>
		public override VList<CategoryWithLocalizedName> GetAll(int start, int pageLength, out int totalCount)
		{
			VList<CategoryWithLocalizedName> list = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				
				list = DataRepository.CategoryWithLocalizedNameProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// The rollback and HandleException rules are the same as in Get. On a swallowed
				// error the list is null and totalCount stays -1 unless the provider had already
				// assigned it.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This can be null after a swallowed exception.
			return list;
		}
		
		/// <summary>
		/// Gets a collection of <see cref="CategoryWithLocalizedName"/>s using a dynamically created SQL statement to query the underlying view.
		/// The results are treated as a "page" of items at the default page size.
		/// </summary>
		/// <param name="totalCount">Returns the total number of items that match the where clause criteria, if any. Useful for doing numeric paging.</param>
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.
		/// <br/>
		/// <br/>
		/// </returns>
		/// <exception cref="ArgumentNullException">If one or more required arguments are null.</exception>
		/// <exception cref="DataException">If the underlying ISearchable instance encounters a DataAccessException or other underlying storage error.</exception>
		/// <exception cref="EntityNotFoundException">May be thrown if the key(s) provided matche no entity in the underlying persistant store.</exception>		
		public virtual VList<CategoryWithLocalizedName> GetPaged(out int totalCount)
		{
			// No filter and no ordering are passed. The page runs from row 0 with a length of
			// 10000, so totalCount can exceed the number of rows returned.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets a collection of <see cref="CategoryWithLocalizedName"/>s using a dynamically created SQL statement.
		/// The results are treated as a "page" of items at the given page start index and size.
		/// </summary>
		/// <param name="start">The row number, beginning with 0, at which to start checking/retrieving items.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="totalCount">Returns the total number of items that match the where clause criteria, if any. Useful for doing numeric paging.</param>				
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.
		/// <br/>
		/// <br/>
		/// </returns>
		/// <exception cref="ArgumentNullException">If one or more required arguments are null.</exception>
		/// <exception cref="DataException">If the underlying ISearchable instance encounters a DataAccessException or other underlying storage error.</exception>
		/// <exception cref="EntityNotFoundException">May be thrown if the key(s) provided matche no entity in the underlying persistant store.</exception>		
		public virtual VList<CategoryWithLocalizedName> GetPaged(int start, int pageLength, out int totalCount)
		{
			// This is an unfiltered, unordered page. start is zero-based, so start 20 with
			// pageLength 10 asks for rows 20 to 29.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets a collection of <see cref="CategoryWithLocalizedName"/>s using a dynamically created SQL statement.
		/// The results are filtered by any given criteria, and ordered by the given sort, and then the 
		/// "page" of items at the given page start index and size is returned.
		/// </summary>
		/// <param name="whereClause">The full text WHERE clause to use in querying the data source (without the "WHERE" keyword). 
		/// <para>
		/// This string MUST be correctly constructed and well-formed and use the names and values from the metadata of this entity, and the underlying database field names, NOT the .NET Type names/value names.
		/// </para>
		/// </param>
		/// <param name="orderBy">
		/// Optional column expressions to use to order the items retrieved from the repository.
		/// <para>
		/// This string MUST be correctly constructed and well-formed and use ONLY the names and values from the metadata of this entity, and the underlying database field names, NOT the .NET Type names/value names.
		/// </para>
		/// </param>
		/// <param name="start">The row number, beginning with 0, at which to start checking/retrieving items.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="totalCount">Returns the total number of items that match the where clause criteria, if any. Useful for doing numeric paging.</param>		
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.
		/// <br/>
		/// <br/>
		/// </returns>
		/// <exception cref="ArgumentNullException">If one or more required arguments are null.</exception>
		/// <exception cref="DataException">If the underlying ISearchable instance encounters a DataAccessException or other underlying storage error.</exception>
		/// <exception cref="EntityNotFoundException">May be thrown if the key(s) provided matche no entity in the underlying persistant store.</exception>		
		public override VList<CategoryWithLocalizedName> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			VList<CategoryWithLocalizedName> list = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				
				list = DataRepository.CategoryWithLocalizedNameProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// As in the other data calls, a rollback happens only for a transaction that was
				// created and is still open.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
			
				// If the policy does not rethrow, the list is null and totalCount is -1 or
				// whatever the provider set before failing.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
		
		/// <summary>
		/// 	Gets the total number of items in the <c>CategoryWithLocalizedName</c> table.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="totalCount">The total number of items of the <c>CategoryWithLocalizedName</c> table.</param>
		/// <returns>The total of items in the <c>CategoryWithLocalizedName</c> repository.</returns>		
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Only need the TotalItems out parameter, paging parameters fulfilled with default values (the entire resultset)
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// The return value and the out parameter always hold the same number, and the fetched
			// rows are discarded. The count covers all rows matching whereClause, not just the
			// 10000-row page. It is -1 if an error was swallowed before the provider set it.
			return totalCount;
		}
		
		#endregion

		#region Find methods
		
		/// <summary>
		/// Find <see cref="CategoryWithLocalizedName"/>s using a dynamic SQL statement.
		/// This method executes with an implicit transaction.
		/// </summary>
		/// <param name="parameters">The parameters for SQL statement that is going to be executed.</param>
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.</returns>		
		public virtual VList<CategoryWithLocalizedName> Find(IFilterParameterCollection parameters)
		{
			// The cast to string pins this call to the overload taking an orderBy string. A bare
			// null could match more than one two-argument overload.
			return Find(parameters, (string) null);
		}
		/// <summary>
		/// Find <see cref="CategoryWithLocalizedName"/>s using a dynamic SQL statement.
		/// This method executes with an implicit transaction.
		/// </summary>
		/// <param name="parameters">The parameters for SQL statement that is going to be executed.</param>
		/// <param name="orderBy">Order Items by expression.</param>
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.</returns>		
		public virtual VList<CategoryWithLocalizedName> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// The starting value is irrelevant because the out call always overwrites it. This
			// fetches at most 10000 rows from row 0.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Find <see cref="CategoryWithLocalizedName"/>s using a dynamic SQL statement.
		/// This method executes with an implicit transaction.
		/// </summary>
		/// <param name="parameters">The parameters for SQL statement that is going to be executed.</param>
		/// <param name="orderBy">Order Items by expression.</param>
		/// <param name="start">Start Row.</param>
		/// <param name="pageLength">Page Size.</param>
		/// <param name="count">Total Row Count.</param>
		/// <returns>A collection of <see cref="CategoryWithLocalizedName">obtenia.Entities.CategoryWithLocalizedName</see> objects.</returns>		
		public override VList<CategoryWithLocalizedName> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			TransactionManager transactionManager = null;
			VList<CategoryWithLocalizedName> list = null;
			// -1 is what the caller gets if the provider fails before assigning the count and the
			// error is swallowed.
			count = -1;
			
			try
			{
				// The transaction is resolved before the provider call so a failure in Find can be
				// rolled back below.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				list = DataRepository.CategoryWithLocalizedNameProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				// A rollback is attempted only if a transaction was obtained and is still open.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// A false result from HandleException swallows the error and leaves the list null.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The result is null after a swallowed exception.
			return list;
		}
		#endregion
		#endregion
	}
	#endregion
}
