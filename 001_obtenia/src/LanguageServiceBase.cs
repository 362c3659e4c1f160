using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;

using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;

namespace obtenia
{
	/// <summary>
	/// This class is the base class for any <see cref="LanguageService"/> implementation.
	/// It exposes all the methods supported by the <c>Language</c> entity via an N-Tiers service interface.
	/// </summary>	
	[CLSCompliant(true)]
	[DataObject]
	public class LanguageServiceBase : obtenia.ServiceBase<Language, LanguageKey>
	{
		/// <summary>
		/// Creates a new <see cref="LanguageServiceBase"/> instance.
		/// </summary>
		public LanguageServiceBase()
		{			
		}

		/// <summary>
		/// Creates an instance of the <c>Language</c> type.
		/// </summary>
		/// <returns>The new <see cref="Language"/> instance</returns>
		public static Language CreateLanguage(string name)
		{
			// The entity is only built in memory, with Name set and every other property left at
			// its default; nothing is saved until Insert or Save is called.
			Language entity = new Language();
			entity.Name = name;
			return entity;
		}
		
		#region SecurityContext
		
		/// <summary>
		/// This class contains the security context for this service.
		/// </summary>
		private static SecurityContext<Language> securityContext = new SecurityContext<Language>();
		
		/// <summary>
		/// Gets the security context of this service.
		/// </summary>
		public static SecurityContext<Language> SecurityContext
		{
			// One static security context is shared by every instance of this service and by all
			// threads.
			get {return securityContext;}
		}

		#endregion

		#region Private Fields
		/// <summary>
		/// This policy name is handed to DomainUtil.HandleException on every failure in this class.
		/// Its result decides whether the exception is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every read and deep-load path. The write paths
		/// call the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the page length used by every overload that takes no paging arguments, so those
		/// calls ask for at most 10000 rows starting at row 0.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion

		#region Standard Methods

        /// <summary>
		/// Returns an instance of the entity based on its key.
		/// If entity is not found, Null is returned.
		/// </summary>
		/// <returns>A <see cref="Language"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override Language Get(LanguageKey key)
		{
            // A null key throws NullReferenceException before any authorization check. Only key.Id
            // is used.
            return GetById(key.Id);
		}
	
		/// <summary>
		/// Returns all rows from the Language_ table that match the criteria of the given 
		///  <see cref="Id"/> index key.
		/// </summary>
		/// <remarks>Make sure the Id index has a unique index.</remarks>
		///  <param name="id"></param>
		/// <returns>A <see cref="Language"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Language GetById(System.Int32 id)
		{
			int count = -1;
			// The overloads without paging arguments request start 0 and a page length of
			// defaultMaxRecords, which is 10000.
			return GetById(id, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Returns all rows from the Language_ table that match the criteria of the given 
		///  <see cref="Id"/> index key.
		/// </summary>
		/// <remarks>Make sure the Id index has a unique index.</remarks>
		///  <param name="id"></param>
		///<param name="start">Row number at which to start reading</param>
		///<param name="pageLength">Number of rows to return</param>
		///<param name="totalCount">Number of totals rows that exists in the database</param>
		/// <returns>A <see cref="Language"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Language GetById(System.Int32 id, int start, int pageLength, out int totalCount)
		{
			
			// Every public operation calls IsAuthorized first, before any validation and before
			// the connection scope is touched.
			SecurityContext.IsAuthorized("GetById");

			// Callers get -1 in totalCount when the lookup fails and the exception is swallowed.
			// On success the provider call overwrites it.
			totalCount = -1;
			Language entity = null;
			TransactionManager transactionManager = null;
			
			try
			{ 			
				// Read paths pass noTranByDefault and never commit. The only transaction step they
				// take is a rollback when the call fails.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// Index lookups cast the provider to LanguageProviderBaseCore, while the generic
				// list and write calls cast to EntityProviderBaseCore. A failed cast throws inside
				// the try, so it is rolled back and handled by the policy like any other failure.
				entity = ((LanguageProviderBaseCore)(currentProvider.LanguageProvider)).GetById(transactionManager, id, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				// If the policy swallows the exception, entity stays null and is returned. Callers
				// cannot tell a failed lookup from a row that does not exist.
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}


			return entity;
		}

		/// <summary>
		/// Returns an instance of the entity based on the index key:
		/// 	<see cref="IX_Language_1"/>.
		/// If the value is not found, null is returned.
		/// </summary>
		/// <returns>A <see cref="Language"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Language GetByName(System.String name)
		{
			int count = -1;
			// Same defaults as GetById: start 0, page length 10000, and the total count discarded.
			return GetByName(name, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Returns an instance of the entity based on the index key:
		/// 	<see cref="IX_Language_1"/>.
		/// If the value is not found, null is returned.
		/// </summary>
		/// <returns>A <see cref="Language"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Language GetByName(System.String name, int start, int pageLength, out int totalCount)
		{
			
			SecurityContext.IsAuthorized("GetByName");

			totalCount = -1;
			Language entity = null;
			TransactionManager transactionManager = null;
			
			try
			{ 			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				entity = ((LanguageProviderBaseCore)(currentProvider.LanguageProvider)).GetByName(transactionManager, name, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}


			return entity;
		}

		/// <summary>
		/// Returns a collection of all the <see cref="Language"/> instances.
		/// </summary>
		/// <returns>A collection of <see cref="Language"/> instances.</returns>
		public override TList<Language> GetAll()
		{			
			int start = -1;
			// Despite its name, start receives the total row count here, and the value is
			// discarded.
			return GetAll(0, defaultMaxRecords, out start);
		}

		/// <summary>
		/// Returns a collection of all the <see cref="Language"/> instances.
		/// </summary>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Number of (totals rows that exists in the database)</param>
		/// <returns>A collection of <see cref="Language"/> instances.</returns>
		public virtual TList<Language> GetAll(int start, int pageLength, out int totalCount)
		{
			
			SecurityContext.IsAuthorized("GetAll");

			TList<Language> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{ 			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The generic GetAll on EntityProviderBaseCore receives the same transaction
				// manager as every other read call.
				entityList = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return entityList;
		}
	
		/// <summary>
		/// Gets All <see cref="Language"/> objects.
		/// </summary>
		/// <param name="totalCount">Number of (totals rows that exists in the database)</param>
		/// <returns>A collection of <see cref="Language"/> instances.</returns>
		public virtual TList<Language> GetPaged(out int totalCount)
		{
			// Passes null for both the where clause and the order by clause, with start 0 and page
			// length 10000.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets All <see cref="Language"/> objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Number of (totals rows that exists in the database)</param>
		/// <returns>A collection of <see cref="Language"/> instances.</returns>
		public virtual TList<Language> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Passes null for both the where clause and the order by clause, keeping the caller's
			// paging.
			return GetPaged(null, null, start, pageLength,  out totalCount);
		}

		/// <summary>
		/// Gets a collection of <see cref="Language"/> objects.
		/// </summary>
		/// <remarks>
		/// The <c>GetPaged</c> method is generally used in web form data-binding and returns a subset of the filter results(based on the specified filter) as defined by the pageIndex and pageSize parameters.
		///	The method also returns the <c>totalRows</c>(An output parameter), which is very useful for calculating the total number of pages created by the results of the WHERE clause.
		/// </remarks>
		/// <param name="whereClause">Specify the WHERE clause to filter the results of all the records</param>
		/// <param name="orderBy">Specify the ORDER BY clause to sort the results of the WHERE clause</param>
		/// <param name="totalCount">Number of (totals rows that exists in the database)</param>
		/// <returns>A collection of <see cref="Language"/> instances.</returns>
		public override TList<Language> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			
			SecurityContext.IsAuthorized("GetPaged");

			TList<Language> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{ 			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// The where and order by strings are handed to the provider exactly as given.
				entityList = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return entityList;
		}

		/// <summary>
		/// Gets the total number of rows in the Language_ table that match the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to filter the results of all the records</param>
		/// <param name="totalCount">Total number of items.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The page of up to defaultMaxRecords rows is fetched and then discarded; only the
			// count is kept. The return value and totalCount always hold the same number, which is
			// -1 if the call failed and the policy swallowed the exception.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}

		/// <summary>
		/// Finds <see cref="Language"/> objects matching the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to filter the results of all the records</param>
		public virtual TList<Language> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		/// <summary>
		/// Finds <see cref="Language"/> objects matching the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to filter the results of all the records</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Number of (totals rows that exists in the database)</param>
		public override TList<Language> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
					
			SecurityContext.IsAuthorized("Find");

			TList<Language> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{ 			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// The where clause string is passed through unchanged, with the same paging and
				// count rules as GetPaged.
				entityList = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return entityList;
		}
		
		/// <summary>
        /// Returns a typed collection of <see cref="Language"/> instances
        /// based on a dynamic filter. 
		/// </summary>
		/// <remarks>
		/// Operators are: 
		///		EQUAL = "=",
		///		NOT_EQUAL = "!=",
		///		GREATER_THAN = ">",
		///		LESS_THAN = "&lt;",
		///		GREATER_OR_EQUAL = ">=",
		///		LESS_OR_EQUAL = "&lt;=",
		///		LIKE = "LIKE"
		///		BEGINS = "BEGINS"
		///		ENDS = "ENDS"
		///		CONTAINS = "CONTAINS"
		///		IS = "IS"
		///		ISNOT = "IS NOT"
		/// </remarks>
		/// <param name="parameters">The filter parameters to apply to the query.</param>		
		/// <returns>A collection of <see cref="Language"/> instances.</returns>
		public virtual TList<Language> Find(IFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
	
        /// <summary>
        /// Returns a typed collection of <see cref="Language"/> instances
        /// based on a dynamic filter.
		/// </summary>
		/// <remarks>
		/// Operators are: 
		///		EQUAL = "=",
		///		NOT_EQUAL = "!=",
		///		GREATER_THAN = ">",
		///		LESS_THAN = "&lt;",
		///		GREATER_OR_EQUAL = ">=",
		///		LESS_OR_EQUAL = "&lt;=",
		///		LIKE = "LIKE"
		///		BEGINS = "BEGINS"
		///		ENDS = "ENDS"
		///		CONTAINS = "CONTAINS"
		///		IS = "IS"
		///		ISNOT = "IS NOT"
		/// </remarks>
		/// <param name="parameters">The filter parameters to apply to the query.</param>		
		/// <param name="orderBy">Specify the ORDER BY clause to sort the results of the WHERE clause</param>		
		/// <returns>A collection of <see cref="Language"/> instances.</returns>	
		public virtual TList<Language> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// The initial 0 never reaches the caller, because the called overload sets count to -1
			// first and the provider overwrites it on success.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
        /// <summary>
        /// Returns a typed collection of <see cref="Language"/> instances
        /// based on a dynamic filter.
        /// Operators are: EQUAL = "=", NOT_EQUAL = "!=", GREATER_THAN = ">", LESS_THAN = "&lt;", GREATER_OR_EQUAL = ">=", LESS_OR_EQUAL = "&lt;=", LIKE = "LIKE".
        /// </summary>
        /// <param name="parameters">The filter parameters to apply to the query.</param>
        /// <param name="orderBy">Specify the ORDER BY clause to sort the results of the WHERE clause</param>
        /// <param name="start">Row number at which to start reading</param>
        /// <param name="pageLength">Number of rows to return</param>
        /// <param name="count">Total item count</param>
		/// <returns>A collection of <see cref="Language"/> instances.</returns>	
        public virtual TList<Language> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<Language> entityList = null;
			count = -1;
			try
			{ 			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The filter collection and order by are handed to the provider as given. count is
				// -1 when a failure is swallowed.
				entityList = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		///	Inserts a <see cref="Language"/> instance.
		/// </summary>
		/// <remarks>
		/// Has Transaction support.
		/// </remarks>
		/// <param name="entity">Source <see cref="Language"/></param>
		/// <returns>A boolean value indicating if the save method was successfully completed or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(Language entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation sits outside the try block. An invalid entity therefore throws
			// EntityNotValidException straight to the caller, before any transaction is opened and
			// without passing through the exception policy. A null entity fails here with
			// NullReferenceException for the same reason.
			if( !entity.IsValid )
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			TransactionManager transactionManager = null;
			bool returnValue = false;
			try
			{ 			
				// HasTransaction is read before ValidateOrCreateTransaction on purpose. The flag
				// must describe the state on entry, so that the commit below runs only for a
				// transaction this call began. Every write method in this class keeps the same
				// order.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				returnValue = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Insert(transactionManager, entity);

				// Commits only when no transaction existed on entry. Inside a caller's transaction
				// the insert stays pending until that caller commits or rolls back.
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				// The rollback runs whenever the manager is still open, whether or not
				// hasTransaction was set. The commit above, by contrast, depends on that flag.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				// When HandleException returns false the exception is swallowed. The method then
				// falls through and returns false, the initial returnValue, so a failed insert and
				// a provider result of false look the same to the caller.
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return returnValue;
		}

        /// <summary>
        /// Inserts a list of <see cref="Language"/> instances.
        /// </summary>
        /// <remarks>
		/// Has Transaction support.
        /// </remarks>
        /// <param name="entityCollection">List of <see cref="Language"/> instances to insert.</param>
        /// <returns>The list of inserted <see cref="Language"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<Language> Insert(TList<Language> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

		    if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager transactionManager = null;
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Insert(transactionManager, entityCollection);
			
				// Every row goes through the one transaction manager. When this call began the
				// transaction, a failure part way through rolls back the whole batch, not just the
				// failing row.
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			// Returns the same collection instance that was passed in, also when the failure was
			// swallowed by the policy. The returned list says nothing about whether the insert
			// succeeded.
			return entityCollection;
		}

		/// <summary>	
		/// Updates an existing <see cref="Language"/> instance.
		/// </summary>
		/// <remarks>
		/// Has Transaction support.
		/// </remarks>
		/// <param name="entity">Source <see cref="Language"/></param>
		/// <returns>A boolean value indicating if the save method was successfully completed or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]	
		public override bool Update(Language entity)
		{
			SecurityContext.IsAuthorized("Update");

			if( !entity.IsValid )
				throw new EntityNotValidException(entity, "Update", entity.Error);

			TransactionManager transactionManager = null;
			bool returnValue = false;
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				returnValue = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Update(transactionManager, entity);
			
				// Commits only a transaction that began in this call; an enclosing transaction is
				// left to its owner.
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				// A swallowed failure returns false, the same value as an update the provider
				// reports as unsuccessful.
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return returnValue;
		}
		
        /// <summary>
        /// Updates a list of <see cref="Language"/> instances.
        /// </summary>
        /// <remarks>
		/// Has Transaction support.
		/// </remarks>
        /// <param name="entityCollection">List of <see cref="Language"/> instances to update.</param>
        /// <returns>The list of updated <see cref="Language"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Language> Update(TList<Language> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

		    if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager transactionManager = null;
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Update(transactionManager, entityCollection);
			
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			// The caller's collection instance is returned whether or not the update succeeded.
			return entityCollection;
		}

		/// <summary>
		/// Saves a <see cref="Language"/> instance.
		/// </summary>
		/// <remarks>
		/// Wraps the <c>Insert()</c> and <c>Update()</c> methods making it easier to save 
		/// an entity without having to call the specific <c>Insert()</c> or <c>Update()</c> methods.
		/// </remarks>
		/// <remarks>
		/// Has Transaction support.
		/// </remarks>
		/// <param name="entity">Source <see cref="Language"/></param>
		/// <returns>The saved <see cref="Language"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override Language Save(Language entity)
		{
			SecurityContext.IsAuthorized("Save");

			if( !entity.IsValid )
				throw new EntityNotValidException(entity, "Save", entity.Error);

			TransactionManager transactionManager = null;
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Save(transactionManager, entity);

				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			// Returned even when the failure was swallowed by the policy, so getting the entity
			// back does not prove it was stored.
			return entity;

		}
		
		/// <summary>
		/// Saves a list of <see cref="Language"/> instances.
		/// </summary>
		/// <remarks>
		/// Wraps the <c>Insert()</c> and <c>Update()</c> methods making it easier to save 
		/// an entity without having to call the specific <c>Insert()</c> or <c>Update()</c> methods.
		/// </remarks>
		/// <remarks>
		/// Has Transaction support.
		/// </remarks>
		/// <param name="entityCollection">List of <see cref="Language"/> instances to save.</param>
		/// <returns>The list of saved <see cref="Language"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Language> Save(TList<Language> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

		    if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager transactionManager = null;
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Save(transactionManager, entityCollection);
				
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			// The caller's collection instance is returned whatever the outcome.
			return entityCollection;
		}

		/// <summary>
		/// Deletes a <see cref="Language"/> instance.
		/// </summary>
		/// <param name="entity">Source <see cref="Language"/></param>
		/// <returns>A boolean value indicating if the delete method was successfully completed or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(Language entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Delete also requires IsValid, so an entity that fails validation cannot be deleted
			// through this overload. Delete(id) performs no such check.
			if( !entity.IsValid )
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			TransactionManager transactionManager = null;
			bool returnValue = false;
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				returnValue = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Delete(transactionManager, entity);
				
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return returnValue;
		}

		/// <summary>
		/// Deletes a list of <see cref="Language"/> instances.
		/// </summary>
		/// <param name="entityCollection">List of <see cref="Language"/> instances to delete.</param>
		/// <returns>The list of deleted <see cref="Language"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<Language> Delete(TList<Language> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

		    if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager transactionManager = null;
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).Delete(transactionManager, entityCollection);
				
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			// The caller's collection instance is returned even if the delete failed and the
			// exception was swallowed.
			return entityCollection;
		}

		/// <summary>
		/// Deletes a <see cref="Language"/> instance.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public bool Delete(LanguageKey key)
		{
			// A null key throws NullReferenceException here. Only Id is taken from the key, and
			// authorization is checked inside Delete(int) under the name "Delete".
			return Delete(key.Id);
		}

		/// <summary>
		/// Deletes a row from the Language_ table that matches the specified primary key.
		/// </summary>
		/// <remarks>
		/// Has Transaction support.
		/// </remarks>
		/// <param name="id"></param>		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 id)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool returnValue = false;
			TransactionManager transactionManager = null;

			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;		
				// Deletes by primary key alone, without loading the row first. The result is
				// whatever the provider reports.
				returnValue = ((LanguageProviderBaseCore)(currentProvider.LanguageProvider)).Delete(transactionManager,id);
				
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return returnValue;
		}

		#endregion
	
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="Language"/> object with a specified primary key.
		/// This method also deep loads child objects according to specified <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>Properties and collections can be lazy loaded or loaded from a single database call.</para>
		/// <para>To deep load using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep load using the <c>Full</c> load method, Deep Loading uses C# Generics to allow cascading deep loading to an arbitrary depth with compile-time checking.</para>
		/// <para>Deep Loading is best suited to situations such as when serializing an object to XML using <c>XmlSerializer</c>.</para>
		/// </remarks>
		/// <param name="id"></param>
		/// <param name="deep">Default is <c>false</c>. If deep is <c>false</c> only the immediate properties of the current object will be deep loaded.  All nested child objects are set to <c>null</c>.  If deep is <c>true</c> then all properties of the current object are loaded and the deep loading will cascade to all nested child objects.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/></param>
		/// <param name="childTypes">System.Type Array. Only Used if <c>deepLoadType == DeepLoadType.IncludeChildren</c>.</param>
		/// <returns>A <see cref="Language"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]			
		public virtual Language DeepLoadById(System.Int32 id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// DeepLoadById checks authorization three times. It checks under its own name here,
			// then GetById checks "GetById", then DeepLoad checks "DeepLoad", each inside the call
			// that uses it.
			SecurityContext.IsAuthorized("DeepLoadById");

			bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// The lookup and the deep load run as two separate calls, each with its own
			// transaction handling and its own failure policy.
			Language entity = GetById(id);
			
			if( entity != null )
			DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Language"/> object with a specified index key:
		/// 	IX_Language_1. 
		/// This method also deep loads child objects according to specified <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>Properties and collections can be lazy loaded or loaded from a single database call.</para>
		/// <para>To deep load using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep load using the <c>Full</c> load method, Deep Loading uses C# Generics to allow cascading deep loading to an arbitrary depth with compile-time checking.</para>
		/// <para>Deep Loading is best suited to situations such as when serializing an object to XML using <c>XmlSerializer</c>.</para>
		/// </remarks>
		/// <param name="name"></param>
		/// <param name="deep">Default is <c>false</c>. If deep is <c>false</c> only the immediate properties of the current object will be deep loaded.  All nested child objects are set to <c>null</c>.  If deep is <c>true</c> then all properties of the current object are loaded and the deep loading will cascade to all nested child objects.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/></param>
		/// <param name="childTypes">System.Type Array. Only Used if <c>deepLoadType == DeepLoadType.IncludeChildren</c>.</param>
		/// <returns>A <see cref="Language"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]			
		public virtual Language DeepLoadByName(System.String name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByName");

			bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// Same sequence as DeepLoadById: a lookup by name, then a deep load only when a row
			// was found, each with its own authorization check.
			Language entity = GetByName(name);
			
			if( entity != null )
			DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
	
		/// <summary>
		/// Deep Loads the <see cref="Language"/> object.
		/// This method also deep loads child objects according to specified <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>Properties and collections can be lazy loaded or loaded from a single database call.</para>
		/// <para>To deep load using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep load using the <c>Full</c> load method, Deep Loading uses C# Generics to allow cascading deep loading to an arbitrary depth with compile-time checking.</para>
		/// <para>Deep Loading is best suited to situations such as when serializing an object to XML using <c>XmlSerializer</c>.</para>
		/// </remarks>
		/// <param name="entity"><c>Language</c> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]			
		public virtual void DeepLoad(Language entity)
		{
			// Defaults are deep = false, DeepLoadType.IncludeChildren and Type.EmptyTypes.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Language"/> object.
		/// This method also deep loads child objects according to specified <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>Properties and collections can be lazy loaded or loaded from a single database call.</para>
		/// <para>To deep load using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep load using the <c>Full</c> load method, Deep Loading uses C# Generics to allow cascading deep loading to an arbitrary depth with compile-time checking.</para>
		/// <para>Deep Loading is best suited to situations such as when serializing an object to XML using <c>XmlSerializer</c>.</para>
		/// </remarks>
		/// <param name="entity"><c>Language</c> instance</param>
		/// <param name="deep">Default is <c>false</c>. If deep is <c>false</c> only the immediate properties of the current object will be deep loaded.  All nested child objects are set to <c>null</c>.  If deep is <c>true</c> then all properties of the current object are loaded and the deep loading will cascade to all nested child objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]			
		public virtual void DeepLoad(Language entity, bool deep)
		{
			// Keeps IncludeChildren with an empty child type list, changing only deep.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Language"/> key.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/> :
		///<para>To deep load using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep load using the <c>Full</c> load method, Deep Loading uses C# Generics to allow cascading deep loading to an arbitrary depth with compile-time checking.</para>
		/// <para>Deep Loading is best suited to situations such as when serializing an object to XML using <c>XmlSerializer</c>.</para>
		/// </remarks>
		/// <param name="entity"><c>Language</c> instance</param>
		/// <param name="deep">Default is <c>false</c>. If deep is <c>false</c> only the immediate properties of the current object will be deep loaded.  All nested child objects are set to <c>null</c>.  If deep is <c>true</c> then all properties of the current object are loaded and the deep loading will cascade to all nested child objects.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/></param>
		/// <param name="childTypes">System.Type Array. Only Used if <c>deepLoadType == DeepLoadType.IncludeChildren</c>.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]			
		public virtual void DeepLoad(Language entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{ 			
				// Deep loading follows the read pattern: it never commits and only rolls back on
				// failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				// A swallowed failure leaves the entity partly loaded or not loaded at all, with
				// no signal to the caller.
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
		}

		/// <summary>
		/// Deep Loads a collection of <see cref="Language"/> objects.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>Properties and collections can be lazy loaded or loaded from a single database call.</para>
		/// <para>To deep load using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep load using the <c>Full</c> load method, Deep Loading uses C# Generics to allow cascading deep loading to an arbitrary depth with compile-time checking.</para>
		/// <para>Deep Loading is best suited to situations such as when serializing an object to XML using <c>XmlSerializer</c>.</para>
		/// </remarks>
		/// <param name="entityCollection"><c>Language</c> collection</param>		
		[DataObjectMethod(DataObjectMethodType.Select)]			
		public virtual void DeepLoad(TList<Language> entityCollection)
		{
			// Same defaults as the single-entity DeepLoad: deep = false, IncludeChildren and no
			// child types.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a collection of <see cref="Language"/> objects.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>Properties and collections can be lazy loaded or loaded from a single database call.</para>
		/// <para>To deep load using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep load using the <c>Full</c> load method, Deep Loading uses C# Generics to allow cascading deep loading to an arbitrary depth with compile-time checking.</para>
		/// <para>Deep Loading is best suited to situations such as when serializing an object to XML using <c>XmlSerializer</c>.</para>
		/// </remarks>
		/// <param name="entityCollection"><c>Language</c> collection</param>
		/// <param name="deep">Default is <c>false</c>. If deep is <c>false</c> only the immediate properties of the current object will be deep loaded.  All nested child objects are set to <c>null</c>.  If deep is <c>true</c> then all properties of the current object are loaded and the deep loading will cascade to all nested child objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]			
		public virtual void DeepLoad(TList<Language> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a collection of <see cref="Language"/> objects.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>To deep load using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep load using the <c>Full</c> load method, Deep Loading uses C# Generics to allow cascading deep loading to an arbitrary depth with compile-time checking.</para>
		/// <para>Deep Loading is best suited to situations such as when serializing an object to XML using <c>XmlSerializer</c>.</para>
		/// </remarks>
		/// <param name="entityCollection"><c>Language</c> collection</param>
		/// <param name="deep">Default is <c>false</c>. If deep is <c>false</c> only the immediate properties of the current object will be deep loaded.  All nested child objects are set to <c>null</c>.  If deep is <c>true</c> then all properties of the current object are loaded and the deep loading will cascade to all nested child objects.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/></param>
		/// <param name="childTypes">System.Type Array. Only Used if <c>deepLoadType == DeepLoadType.IncludeChildren</c>.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]			
		public override void DeepLoad(TList<Language> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{ 			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				// As with the single-entity overload, a swallowed failure returns silently and may
				// leave the collection partly loaded.
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="Language"/> object.
		/// This method also save child objects according to specified <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>To deep save using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep save using the <c>Full</c> load method, all child Properties of type <c>ICollection</c> are traversed recursively.</para>
		/// </remarks>
		/// <param name="entity"><c>Language</c> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Language entity)
		{
			// Defaults are DeepSaveType.IncludeChildren and Type.EmptyTypes. Authorization and
			// validation happen in the overload it calls.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="Language"/> object.
		/// This method also save child objects according to specified <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>To deep save using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep save using the <c>Full</c> load method, all child Properties of type <c>ICollection</c> are traversed recursively.</para>
		/// </remarks>
		/// <param name="entity"><c>Language</c> instance</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/></param>
		/// <param name="childTypes">System.Type Array.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Language entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Insert, Update and Save, this EntityNotValidException carries no error text
			// from entity.Error.
			if( !entity.IsValid )
				throw new EntityNotValidException(entity, "DeepSave");
			
			bool returnValue = false;
			TransactionManager transactionManager = null;
			
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// The child types and deepSaveType are passed to the provider unchanged. The
				// commit below follows the same hasTransaction rule as Insert.
				returnValue = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				// A deep save inside a caller's transaction is left uncommitted. The caller
				// decides its outcome.
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();

			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				// A swallowed failure returns false, the initial returnValue.
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			
			return returnValue;
		}
		
		/// <summary>
		/// Deep Saves a collection of <see cref="Language"/> objects.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>To deep save using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep save using the <c>Full</c> load method, all child Properties of type <c>ICollection</c> are traversed recursively.</para>
		/// </remarks>
		/// <param name="entityCollection"><c>Language</c> collection</param>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Language> entityCollection)
		{
			// Same defaults as the single-entity DeepSave.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves a collection of <see cref="Language"/> objects.
		/// </summary>
		/// <remarks>
		///  Based on specified <see cref="DeepLoadType"/>:
		/// <para>To deep save using the <c>Transaction</c> load method, a user-defined collection must be passed in.</para>
		///	<para>To deep save using the <c>Full</c> load method, all child Properties of type <c>ICollection</c> are traversed recursively.</para>
		/// </remarks>
		/// <param name="entityCollection"><c>Language</c> collection</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/></param>
		/// <param name="childTypes">System.Type Array.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<Language> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Like the single-entity DeepSave, the exception here is raised without the per-item
			// errors that the other collection methods collect through GetErrorsFromList.
			if( !entityCollection.IsValid )
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool returnValue = false;
			TransactionManager transactionManager = null;
			
			try
			{ 			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// The whole collection and its children are saved through one transaction manager,
				// so a failure rolls all of it back when this call began the transaction.
				returnValue = ((EntityProviderBaseCore<Language, LanguageKey>)(currentProvider.LanguageProvider)).DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if( !hasTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();

			}
			catch(Exception ex)
			{	
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
	
			// False is returned both when the provider reports false and when a failure was
			// swallowed by the policy.
			return returnValue;

		}
		#endregion
	} // end class
} // end namespace
