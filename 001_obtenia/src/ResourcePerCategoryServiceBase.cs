#region Using Directives
using System;
using System.Data;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using obtenia;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;
#endregion



namespace obtenia
{
	///<summary>
	/// The base class for <see cref="ResourcePerCategoryService"/> that
	/// represents the Service Agent pattern
	/// for the ResourcePerCategory business entity.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class ResourcePerCategoryServiceBase : ServiceBase<ResourcePerCategory, ResourcePerCategoryKey>
	{		
		
		#region SecurityContext
	
		/// <summary>
		/// One instance is shared by every service object and thread, so the authorization rules it
		/// holds apply to all callers of this type at once.
		/// </summary>
		private static SecurityContext<ResourcePerCategory> securityContext = new SecurityContext<ResourcePerCategory>();

		/// <summary>
		/// Every catch block below passes its exception to this named Exception Handling policy.
		/// Whether the original exception reaches the caller depends on what that policy returns.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read methods pass this to ValidateOrCreateTransaction. Write methods call the
		/// parameterless overload instead and handle committing themselves.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap for every overload that takes no start or pageLength. A caller of such an
		/// overload gets at most 10000 rows, starting at row 0, even when more rows match;
		/// totalCount is whatever the provider reports.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;


		/// <summary>
		/// Security context of the application. See <see cref="SecurityContext"/> class for details
		/// </summary>
		public static SecurityContext<ResourcePerCategory> SecurityContext
		{
			// The same static instance is returned on every call, so changes made through it
			// affect every caller of this type.
			get { return securityContext; }
		}

		#endregion
		
		#region Factory Method

        /// <summary>
        /// Builds the entity in memory with only its two key columns set. Nothing is written to the
        /// datasource until Insert or Save is called with it.
        /// </summary>
        public static ResourcePerCategory CreateResourcePerCategory(int idCategory, int idResource)
        {
            ResourcePerCategory entity = new ResourcePerCategory();
            entity.IdCategory = idCategory;
            entity.IdResource = idResource;
            return entity;
        }

		#endregion

		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets ResourcePerCategory objects from the datasource by IdCategory in the
		///     index named IX_ResourcePerCategory. 
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ResourcePerCategory> GetByIdCategory(System.Int32 idCategory)
		{
			// A placeholder for the required out argument. The total the provider reports is
			// dropped here.
			int count = -1;
			return GetByIdCategory(idCategory, 0, ResourcePerCategoryServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets ResourcePerCategory objects from the datasource by IdCategory in the
		///     index named IX_ResourcePerCategory. 
		///     Paging is supported using the start and pageLength parameters.
		///		The total number of rows is returned through the out parameter 'totalCount'.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ResourcePerCategory> GetByIdCategory(System.Int32 idCategory, int start, int pageLength, out int totalCount)
		{
			// Authorization runs before any connection or transaction is touched.
			SecurityContext.IsAuthorized("GetByIdCategory");
			
			TList<ResourcePerCategory> list = null;
			// Set before the try so that, if the exception policy swallows a failure, the caller
			// sees -1 instead of a row count.
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
 				// Joins the transaction in the current ConnectionScope if there is one. A read
 				// never commits, so any transaction it joins stays under the caller's control.
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// The provider's result is copied into a new TList before it is returned.
				list = new TList<ResourcePerCategory>(dataProvider.ResourcePerCategoryProvider.GetByIdCategory(transactionManager, idCategory, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				// Rolls back only a transaction that exists and is still open. If
				// ValidateOrCreateTransaction itself threw, transactionManager is still null and
				// this step is skipped.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// When HandleException returns true, the original exception is rethrown with its
				// stack trace kept. When it returns false, the method falls through and returns
				// null.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Null when a swallowed failure occurred, otherwise the page that was read.
			return list;
		}
			
				
		/// <summary>
		/// 	Gets ResourcePerCategory objects from the datasource by IdResource in the
		///     index named IX_ResourcePerCategory1. 
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ResourcePerCategory> GetByIdResource(System.Int32 idResource)
		{
			int count = -1;
			return GetByIdResource(idResource, 0, ResourcePerCategoryServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets ResourcePerCategory objects from the datasource by IdResource in the
		///     index named IX_ResourcePerCategory1. 
		///     Paging is supported using the start and pageLength parameters.
		///		The total number of rows is returned through the out parameter 'totalCount'.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ResourcePerCategory> GetByIdResource(System.Int32 idResource, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByIdResource");
			
			TList<ResourcePerCategory> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				list = new TList<ResourcePerCategory>(dataProvider.ResourcePerCategoryProvider.GetByIdResource(transactionManager, idResource, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
			
				
		/// <summary>
		/// 	Gets a ResourcePerCategory object from the datasource by  the
		///     index named PK_ResourcePerCategory. 
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override ResourcePerCategory Get(ResourcePerCategoryKey key)
		{
			// Splits the composite key into its two columns and uses the unpaged lookup, so Get is
			// subject to the same authorization check, "GetByIdCategoryIdResource".
			return GetByIdCategoryIdResource(key.IdCategory, key.IdResource);
}
		
		/// <summary>
		/// 	Gets a ResourcePerCategory object from the datasource by  the
		///     index named PK_ResourcePerCategory. 
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ResourcePerCategory GetByIdCategoryIdResource(System.Int32 idCategory, System.Int32 idResource)
		{
			int count = -1;
			// Start 0 and the default cap are passed only because the provider signature asks for
			// them. The lookup is by the full primary key.
			return GetByIdCategoryIdResource(idCategory, idResource, 0, ResourcePerCategoryServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets a ResourcePerCategory object from the datasource by  the
		///     index named PK_ResourcePerCategory. 
		///     Paging is supported using the start and pageLength parameters.
		///		The total number of rows is returned through the out parameter 'totalCount'.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ResourcePerCategory GetByIdCategoryIdResource(System.Int32 idCategory, System.Int32 idResource, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByIdCategoryIdResource");
			
			// Stays -1 if the lookup fails and the policy swallows the exception.
			totalCount = -1;
			ResourcePerCategory entity = null;
			TransactionManager transactionManager = null;

			try
			{
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				entity = dataProvider.ResourcePerCategoryProvider.GetByIdCategoryIdResource(transactionManager, idCategory, idResource, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Null when no row has this key pair, or when a failure was swallowed.
			return entity;
		}
			
				
		#endregion
		
		#region Get Methods

        /// <summary>
		/// 	Gets all ResourcePerCategory objects.
		/// </summary>
		public override TList<ResourcePerCategory> GetAll()
		{
			int count = -1;
			// Capped at 10000 rows like the other unpaged reads.
			return GetAll(0, ResourcePerCategoryServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		/// 	Gets a page of all ResourcePerCategory objects.
		/// </summary>
		public virtual TList<ResourcePerCategory> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<ResourcePerCategory> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// The provider's list is returned as is, without being copied into a new TList as
				// the foreign-key lookups do.
				list = dataProvider.ResourcePerCategoryProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}

		/// <summary>
		/// 	Gets all ResourcePerCategory objects.
		/// </summary>
		public virtual TList<ResourcePerCategory> GetPaged(out int totalCount)
		{
			// Null where and order clauses mean every row, in the provider's default order.
			return GetPaged(null, null, 0, ResourcePerCategoryServiceBase.defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// 	Gets all ResourcePerCategory objects.
		/// </summary>
		public virtual TList<ResourcePerCategory> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets records from the datasource based on the WHERE criteria and the orderBy criteria.
		/// </summary>
		public override TList<ResourcePerCategory> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// All GetPaged overloads reach this check, so they all share the single "GetPaged"
			// authorization name.
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<ResourcePerCategory> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// The where and orderBy strings go to the provider unchanged.
				list = dataProvider.ResourcePerCategoryProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}

		/// <summary>
		/// 	Gets the number of ResourcePerCategory objects in the datasource that match the WHERE criteria.
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows that are read are discarded. Only the total reported through totalCount is
			// kept.
			GetPaged(whereClause, null, 0, ResourcePerCategoryServiceBase.defaultMaxRecords, out totalCount);
			
			// Returns the same value written to the out parameter, -1 if the read failed and the
			// failure was swallowed.
			return totalCount;
		}
		
		#region Find Methods
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the datasource
		/// </summary>
		/// <remarks>
		///  The table collection returned by this method doesn't contain rows in the collection marked as deleted.  
		///</remarks>
		/// <param name="whereClause">A String representing the 'WHERE' clause of the SQL statement, i.e. Select * From MyTable <b>Where</b> ...</param>
		/// <returns>The resulting strongly typed collection of entities</returns>
		public virtual TList<ResourcePerCategory> Find(string whereClause)
		{
			int count = -1;
			// The total row count is discarded. Use the paged overload to get it.
			return Find(whereClause, 0, ResourcePerCategoryServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the datasource.
		/// </summary>
		/// <remarks>
		///  The table collection returned by this method doesn't contain rows in the collection marked as deleted.  
		///</remarks>
		/// <param name="whereClause">A String representing the 'WHERE' clause of the SQL statement, i.e. Select * From MyTable <b>Where</b> ...</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Out parameter that returns the total number of rows. This number should be used when implementing paging UI controls that display the total number of pages</param>
		/// <returns>The resulting strongly typed collection of entities</returns>
		public override TList<ResourcePerCategory> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Shares the "Find" authorization name with the filter-collection overload below.
			SecurityContext.IsAuthorized("Find");
			
			TList<ResourcePerCategory> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				list = dataProvider.ResourcePerCategoryProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the datasource.
		/// </summary>
		/// <remarks>
		///  The table collection returned by this method doesn't contain rows in the collection marked as deleted.  
		///</remarks>
		/// <param name="parameters">A IFilterParameterCollection object representing the 'WHERE' clause of the SQL statement, i.e. Select * From MyTable <b>Where</b> ...</param>
		/// <returns>The resulting strongly typed collection of entities</returns>
		public virtual TList<ResourcePerCategory> Find(IFilterParameterCollection parameters)
		{
			// A null orderBy leaves sorting to the provider.
			return Find(parameters, null);
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the datasource.
		/// </summary>
		/// <remarks>
		///  The table collection returned by this method doesn't contain rows in the collection marked as deleted.  
		///</remarks>
		/// <param name="parameters">A IFilterParameterCollection object representing the 'WHERE' clause of the SQL statement, i.e. Select * From MyTable <b>Where</b> ...</param>
		/// The orderBy Parameter allows you to format a custom Order By clause using field and direction pairs. 
		/// <param name="orderBy">Example: "FirstName ASC, LastName DESC, EmployeeID ASC"</param>
		/// <returns>The resulting strongly typed collection of entities</returns>
		public virtual TList<ResourcePerCategory> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// This starts at 0, while the other overloads start at -1. The value is overwritten by
			// the called method either way.
			int count = 0;
			return Find(parameters, orderBy, 0, ResourcePerCategoryServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Returns a TList of rows matching the filter.
		/// </summary>
		/// <remarks>
		///  The table collection returned by this method doesn't contain rows in the collection marked as deleted.  
		///</remarks>
		/// <param name="parameters">Filter to be used default=None</param>
		/// <param name="orderBy">OrderBy clause default=None</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Out parameter that returns the total number of rows. This number should be used when implementing paging UI controls that display the total number of pages</param>
		/// <returns>A collection of ResourcePerCategory objects</returns>	
		public virtual TList<ResourcePerCategory> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Both Find forms are authorized under the same "Find" name, so a rule for one also
			// governs the other.
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<ResourcePerCategory> list = null;
			// Stays -1 when the policy swallows a failure.
			count = -1;
			
			try
			{
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				list = dataProvider.ResourcePerCategoryProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
		
		#endregion
		
		#endregion
		
		#region Save Methods

		#region Insert Methods

		/// <summary>
		/// 	Inserts a ResourcePerCategory object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(ResourcePerCategory entity)
		{
			// The authorization check and the validity check both run before a transaction is
			// opened. An invalid entity therefore throws EntityNotValidException directly, without
			// reaching the exception policy or any rollback.
			SecurityContext.IsAuthorized("Insert");
			if(!entity.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool retval = false;
			
			try
			{
				// This must be read before ValidateOrCreateTransaction runs, because that call can
				// create a transaction, and then HasTransaction would always be true. A value of
				// true means an outer scope owns the transaction and will commit it.
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				retval = dataProvider.ResourcePerCategoryProvider.Insert(transactionManager, entity);
								
				// Commits only a transaction this call created. When the call is part of an outer
				// ConnectionScope transaction, the commit is left to the owner of that scope.
				if(!isConnectionScope && transactionManager!=null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
	 			}
			}
			catch(Exception exc)
            {
				// A rollback here also undoes work done earlier in any outer scope transaction
				// this call joined.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// If the policy swallows the exception, the method returns false.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			return retval;
		}

		/// <summary>
		/// 	Inserts a ResourcePerCategory object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<ResourcePerCategory> Insert(TList<ResourcePerCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is validated first, so a single invalid item stops all inserts
			// before any row is written.
			if(!entityCollection.IsValid)
			{	/* validate invariants */
				// The message gathers the errors of every invalid item in the list.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ResourcePerCategory>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				// Every item is inserted in one transaction, so a failure rolls back all of them
				// unless an outer scope decides otherwise.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				dataProvider.ResourcePerCategoryProvider.Insert(transactionManager, entityCollection);
								
				if(!isConnectionScope && transactionManager!=null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
	 			}
			}
			catch(Exception exc)
            {
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Returns the same list that was passed in, including after a failure the policy
			// swallowed. The result does not show whether anything was written.
			return entityCollection;
		}
    
		#endregion Insert Methods
		
		#region Update Methods

		/// <summary>
		/// 	Updates an existing ResourcePerCategory object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(ResourcePerCategory entity)
		{
			SecurityContext.IsAuthorized("Update");
			// The entity is validated before a transaction is opened, so an invalid entity never
			// reaches the provider or the exception policy.
			if(!entity.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
						
			TransactionManager transactionManager = null;
			bool retval = false;
			
			try
			{
				// This is read before the transaction is created, so that only a transaction this
				// call opened gets committed below.
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				retval = dataProvider.ResourcePerCategoryProvider.Update(transactionManager, entity);

				if(!isConnectionScope && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
            {
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// If the policy swallows the exception, the method returns false.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return retval;
		}
		
		/// <summary>
		/// 	Updates an existing ResourcePerCategory object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ResourcePerCategory> Update(TList<ResourcePerCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// One invalid item stops the whole batch before any update runs.
			if(!entityCollection.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ResourcePerCategory>(entityCollection));
			}
			
			TransactionManager transactionManager = null;

			try
			{
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// The provider's return value is not used, and the caller gets the input list
				// back.
				dataProvider.ResourcePerCategoryProvider.Update(transactionManager, entityCollection);
				
				if(!isConnectionScope && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
            {
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Returns the same list that was passed in, whether or not the updates were applied.
			return entityCollection;
		}
		
		#endregion Update Methods

		#region Save Methods

		/// <summary>
		///		Saves the <see cref="ResourcePerCategory"/> object. If the object is new (IsNew=true) then a new object record is 
		/// 	created in the datasource by calling the Insert() method, else it calls the Update() method
		///		to save changes to an existing record.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override ResourcePerCategory Save(ResourcePerCategory entity)
		{
			// Uses its own "Save" authorization name, separate from Insert and Update, although it
			// may insert or update.
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			TransactionManager transactionManager = null;

			try
			{
				// This is read before the transaction is created, so that only a transaction this
				// call opened gets committed below.
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// The provider works on the passed entity itself, and that same instance is
				// returned.
				dataProvider.ResourcePerCategoryProvider.Save(transactionManager, entity);
				
				if( !isConnectionScope && transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
            {
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Returns the input entity, even when a failure was swallowed.
			return entity;
		}
		
		/// <summary>
		///		Saves the <see cref="TList&lt;ResourcePerCategory&gt;"/> object. If the objects are new (IsNew=true) then a new object record is 
		/// 	created in the datasource by calling the Insert() method, else it calls the Update() method
		///		to save changes to an existing record.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ResourcePerCategory> Save(TList<ResourcePerCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// One invalid item stops the whole batch before any row is saved.
			if(!entityCollection.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ResourcePerCategory>(entityCollection));
			}
			
			TransactionManager transactionManager = null;

			try
			{
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				dataProvider.ResourcePerCategoryProvider.Save(transactionManager, entityCollection);
				
				if(!isConnectionScope && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
            {
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Returns the same list that was passed in.
			return entityCollection;
		}
    
		#endregion Save Methods

		#region Delete Methods

		/// <summary>
		/// 	Deletes an existing ResourcePerCategory object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(ResourcePerCategory entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// The entity must pass validation even to be deleted, and an invalid one throws before
			// any transaction is opened.
			if(!entity.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool retval = false;
			
			try
			{
				// This is read before the transaction is created, so that only a transaction this
				// call opened gets committed below.
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				retval = dataProvider.ResourcePerCategoryProvider.Delete(transactionManager, entity);
				
				if(!isConnectionScope && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
            {
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// False if the provider reports no delete, or if the policy swallowed a failure.
			return retval;
		}
		
		/// <summary>
		/// 	Deletes an existing ResourcePerCategory object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<ResourcePerCategory> Delete(TList<ResourcePerCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// One invalid item stops every delete in the batch.
			if(!entityCollection.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ResourcePerCategory>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				dataProvider.ResourcePerCategoryProvider.Delete(transactionManager, entityCollection);
				
				if(!isConnectionScope && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
            {
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Returns the same list that was passed in, whether or not its rows were deleted.
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a ResourcePerCategory object from the datasource.
		/// </summary>
		/// <remarks>
		///		Please use the <see cref="Delete(ResourcePerCategory)"/> method instead
		///		<code>
		///			ResourcePerCategoryService.Delete( ResourcePerCategoryService.Get( key ) );
		///		</code>
		/// </remarks>
		/// <returns>True if operation suceeded.</returns>
		public bool Delete(ResourcePerCategoryKey key)
		{
			// Delegates to the key-column overload, so the entity is neither loaded nor validated
			// first.
			return Delete(key.IdCategory, key.IdResource);
		}
		
		/// <summary>
		/// 	Deletes a ResourcePerCategory object from the datasource.
		/// </summary>
		/// <remarks>
		///		Please use the <see cref="Delete(ResourcePerCategory)"/> method instead
		///		<code>
		///			ResourcePerCategoryService.Delete( ResourcePerCategoryService.Get( key ) );
		///		</code>
		/// </remarks>
		/// <returns>True if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 idCategory, System.Int32 idResource)
		{
			// Unlike the entity overload, this one runs no validity check, because only the key
			// values are given.
			SecurityContext.IsAuthorized("Delete");
			
			bool retval = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// This is read before the transaction is created, so that only a transaction this
				// call opened gets committed below.
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				retval = dataProvider.ResourcePerCategoryProvider.Delete(transactionManager, idCategory, idResource);
				
				if(!isConnectionScope && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
							
			}
			catch(Exception exc)
            {
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return retval;	
		}

		#endregion Delete Methods

		#endregion Save Methods

		#region DeepLoad Methods
		
		#region GetByIdCategoryIdResource DeepLoad method
    
		/// <summary>
		/// Deep Loads by the specified key.
		/// </summary>
		/// <param name="deep">If true the entity is returned with all child collections containing all related items, else all null child collections.</param>
		/// <param name="deepLoadType">whether we will exclude or include types while traversing</param>
		/// <param name="childTypes">child types to include/exclude while the DeepLoad is exculding/including</param>
		/// <returns>The requested ResourcePerCategory if found, else a null reference ( <c>Nothing</c> in VisualBasic ) is returned.</returns>
		/// <remarks>
		/// If true the entity is deep loaded such that SQL 'joins' are used to get the object's child collection plus the child collections contained in those child objects.
		/// Objects are read from the datasource one table at a time and then joined together in memory.
		/// Deep loading is useful in cases where all child collections inside an object are required and would
		/// otherwise generate a large amount of trips to the server. It allows the developer to exert some control over
		/// minimizing object retrevial time. 
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ResourcePerCategory DeepLoadByIdCategoryIdResource(System.Int32 idCategory, System.Int32 idResource, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The key lookup and the deep load below each run their own authorization check as
			// well, so a caller needs all three names to be allowed.
			SecurityContext.IsAuthorized("DeepLoadByIdCategoryIdResource");
			bool isConnectionScope = ConnectionScope.Current.HasTransaction;

			// Read and deep load are two separate calls. Each one joins the current scope's
			// transaction if there is one, and neither commits.
			ResourcePerCategory entity = GetByIdCategoryIdResource(idCategory, idResource);
			
			// A key with no row yields null, and the deep load is skipped.
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
		
		#endregion
				
		
		#region DeepLoad By Collections
		
		/// <summary>
		/// Deep Loads the <see cref="ResourcePerCategory"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ResourcePerCategory entity)
		{
			// Excludes with an empty type list means no child type is left out.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ResourcePerCategory"/> object.
		/// </summary>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ResourcePerCategory entity, bool deep)
		{
			// Excludes with an empty type list means no child type is left out, and depth follows
			// the deep argument.
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ResourcePerCategory"/> object.
		/// </summary>
		/// <param name="entity">The object to load.</param>
		/// <param name="deep">If true the entity is returned with all child collections containing all related items, else all null child collections.</param>
		/// <param name="deepLoadType">whether we will exclude or include types while traversing</param>
		/// <param name="childTypes">child types to include/exclude</param>
		/// <remarks>
		/// If true the entity is deep loaded such that SQL 'joins' are used to get the object's child collection plus the child collections contained in those child objects.
		/// Objects are read from the datasource one table at a time and then joined together in memory.
		/// Deep loading is useful in cases where all child collections inside an object are required and would
		/// otherwise generate a large amount of trips to the server. It allows the developer to exert some control over
		/// minimizing object retrevial time. 
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ResourcePerCategory entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Shares the "DeepLoad" authorization name with the collection overload.
			SecurityContext.IsAuthorized("DeepLoad");
				
			TransactionManager transactionManager = null;

			try
			{
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// Fills the passed entity in place and returns nothing, so a swallowed failure
				// shows up only as child data that was never loaded.
				dataProvider.ResourcePerCategoryProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		
		#region DeepLoad Overloads

		/// <summary>
		/// Deep load child collections and load references
		/// </summary> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ResourcePerCategory> entityCollection)
		{
			// Calls the override below, which hands the list to the provider,
			// with no child type excluded.
			DeepLoad(entityCollection,false, DeepLoadType.ExcludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep load child collections and load references
		/// </summary> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ResourcePerCategory> entityCollection, bool deep)
		{
			// Calls the override below, which hands the list to the provider,
			// with no child type excluded.
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, new Type[]{});
		}
		#endregion
		
		
		/// <summary>
		/// Deep Loads the <see cref="ResourcePerCategory"/> object.
		/// </summary>
		/// <param name="entityCollection">The object to deep load</param>
		/// <param name="deep">If true the entity is returned with all child collections containing all related items, else all null child collections.</param>
		/// <param name="deepLoadType">whether we will exclude or include types while traversing</param>
		/// <param name="childTypes">child types to include/exclude</param>		
		/// <remarks>
		/// If true the entity is deep loaded such that SQL 'joins' are used to get the object's child collection plus the child collections contained in those child objects.
		/// Objects are read from the datasource one table at a time and then joined together in memory.
		/// Deep loading is useful in cases where all child collections inside an object are required and would
		/// otherwise generate a large amount of trips to the server. It allows the developer to exert some control over
		/// minimizing object retrevial time. 
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ResourcePerCategory> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
				
			TransactionManager transactionManager = null;

			try
			{
 				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ResourcePerCategoryServiceBase.noTranByDefault);
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// The collection is filled in place.
				dataProvider.ResourcePerCategoryProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// 	Saves the entity and its related objects to the underlying datasource.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(ResourcePerCategory entity)
		{						
			// IncludeChildren with an empty type list is the default passed on to the provider.
			return DeepSave(entity, DeepSaveType.IncludeChildren, new Type[]{});		
		}

		/// <summary>
		/// 	Saves the entity and its related objects to the underlying datasource.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(ResourcePerCategory entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The exception thrown here carries no error text, unlike the one from Save.
			if(!entity.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retval = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// This is read before the transaction is created, so that the entity and its
				// related objects are committed together only when this call owns the transaction.
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// The entity and its related objects are written in one transaction, so a failure
				// rolls all of them back.
				retval = dataProvider.ResourcePerCategoryProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if( !isConnectionScope && transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// False if the provider reported failure, or if the policy swallowed an exception.
			return retval;
		}
		
		
		/// <summary>
		/// 	Saves the entities and their related objects to the underlying datasource.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<ResourcePerCategory> entityCollection)
		{						
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, new Type[]{});		
		}

		/// <summary>
		/// 	Saves the entities and their related objects to the underlying datasource.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<ResourcePerCategory> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// One invalid item stops the whole deep save before anything is written.
			if(!entityCollection.IsValid)
			{	/* validate invariants */
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retval = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool isConnectionScope = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
  				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
 
				// Every item and its related objects are written in one transaction, so a failure
				// rolls all of them back.
				retval = dataProvider.ResourcePerCategoryProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if( !isConnectionScope && transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return retval;
		}

		#endregion DeepSave Methods
	}
}
