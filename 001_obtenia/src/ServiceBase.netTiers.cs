using System;
using System.ComponentModel;

using obtenia.Data;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia
{
	/// <summary>
	/// 	This class is the Base Service class for Resource related Service operations.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject] 	
	public class ResourceServiceBase : ServiceBase<Resource, ResourceKey>
	{		
		///<summary>
		/// Creates a new <see cref="ResourceServiceBase"></see> class instance.
		///</summary>	
		public ResourceServiceBase()
		{
		}

		/// <summary>
		/// 	Creates a new <see cref="Resource"/> class instance
		/// </summary>
		/// <returns>A new <see cref="Resource"/> class instance</returns>
		public static Resource CreateResource(System.Int32 id, System.String uri, System.Int32 resourceType)
		{
			// Builds the entity in memory only; nothing is written to the data store until Insert
			// or Save is called with it.
			Resource entity = new Resource();
			entity.Id = id;
			entity.Uri = uri;
			entity.ResourceType = resourceType;
			return entity;
		}
		
		#region SecurityContext
		/// <summary>
		/// Contains Security information for the current authenticated user.
		/// </summary>
		public static SecurityContext<Resource> SecurityContext 
		{
			get {return _securityContext;}
		} 
		/// <summary>
		/// A single static instance backs every ResourceServiceBase, so authorization state is
		/// shared across all instances and threads that use this class.
		/// </summary>
		private static SecurityContext<Resource> _securityContext = new SecurityContext<Resource>(); 
		#endregion

		#region Convenience Method
		
			/// <summary>
			///     Return the select query result with rows that match the parameter list from the current data provider.
			/// </summary>
			/// <param name="resourceType"></param>
			/// <returns></returns>
			[DataObjectMethod(DataObjectMethodType.Select)]
			public virtual TList<Resource> GetByResourceType(System.Int32 resourceType)
			{
				// The count is discarded; this overload only exists to supply the default first
				// page, starting at row 0 and capped at defaultMaxRecords rows.
				int count = -1;
				return GetByResourceType(resourceType, 0, defaultMaxRecords, out count);
			}
				
			/// <summary>
			///     Return the select query result with rows that match the parameter list from the current data provider.
			/// </summary>
			/// <param name="resourceType"></param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			///<param name="totalCount">out parameter to get total records for query</param>
			/// <returns></returns>
			[DataObjectMethod(DataObjectMethodType.Select)]
			public virtual TList<Resource> GetByResourceType(System.Int32 resourceType, int start, int pageLength, out int totalCount)
			{
				#region Precondition
				// Authorization is checked before any connection or transaction is touched, so a
				// refused caller never opens a transaction.
				SecurityContext.IsAuthorized("GetByResourceType");
				TList<Resource> entityTList = null;
				// totalCount must be assigned before the try because it is an out parameter;
				// callers see -1 when the provider call fails and the exception policy swallows
				// the error.
				totalCount = -1;
				TransactionManager transactionManager  = null;
				try
				{
					// Reads pass noTranByDefault (false), so no transaction is started here unless
					// the surrounding ConnectionScope already has one.
					transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

					NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

					// The provider result is wrapped in a new TList, so the caller receives a list
					// distinct from the one the provider returned.
					entityTList = new TList<Resource>(_DataProvider.ResourceProvider.GetByResourceType(transactionManager, resourceType, start, pageLength, out totalCount));

		
				}
				catch(Exception ex)
				{
					// Rollback only happens when a transaction is both present and still open; a
					// read without a transaction skips straight to the exception policy.
					if (transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
					// Rethrow only when the policy asks for it; otherwise execution falls through
					// and the method returns its initial null.
					if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					{
						throw;
					}
				}
				#endregion
				
				return entityTList;
			}

		#endregion

		#region GetBy Methods
		
		#region GetById
		/// <summary>
		/// 	Gets an instance of <see cref="Resource"/>class using by primary key(s).
		/// </summary>
		/// <remarks>
		/// 	Gets a instance of <see cref="Resource"/>class using by primary key.
		/// </remarks>
		/// <param name="key"><see cref="ResourceKey"/> instance that hold primary key for <see cref="Resource"/></param>
		/// <returns>An instance of <see cref="Resource"/> class using query from the table 'Resource' that match the specifies primary keys.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override Resource Get(ResourceKey key)
		{
			// Only the Id part of the key is used, so any other state carried by the key is
			// ignored.
			return GetById(key.Id);
		}

			/// <summary>
			///     Return the select query result with rows that match the parameter list from the current data provider.
			/// </summary>
			/// <param name="id"></param>
			/// <returns></returns>
			[DataObjectMethod(DataObjectMethodType.Select)]
			public virtual Resource GetById(System.Int32 id)
			{
				int count = -1;
				// Even a single-row lookup goes through the paged overload, with start 0 and a
				// page length of defaultMaxRecords.
				return GetById(id, 0, defaultMaxRecords, out count);
			}
				
			/// <summary>
			///     Return the select query result with rows that match the parameter list from the current data provider.
			/// </summary>
			/// <param name="id"></param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			///<param name="totalCount">out parameter to get total records for query</param>
			/// <returns></returns>
			[DataObjectMethod(DataObjectMethodType.Select)]
			public virtual Resource GetById(System.Int32 id, int start, int pageLength, out int totalCount)
			{
				#region Precondition
				SecurityContext.IsAuthorized("GetById");
				totalCount = -1;
				Resource entity = null;
				TransactionManager transactionManager  = null;
				try
				{
					transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

					NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

					// Returns null when no row matches; DeepLoadById relies on that null to skip
					// deep loading.
					entity = _DataProvider.ResourceProvider.GetById(transactionManager, id, start, pageLength, out totalCount);

		
				}
				catch(Exception ex)
				{
					if (transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
					// When the policy swallows the exception, the method returns null, which looks
					// the same to the caller as a missing row.
					if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					{
						throw;
					}
				}
				#endregion
			
				return entity;
			}
		#endregion
	
		#region GetAll
		/// <summary>
		///     Returns a typed collection of 'Resource' objects using data provided by the GetAll method of the 'Resource' table.
		/// </summary>
		/// <returns><see cref="TList{Resource}"/> class.</returns>
		public override TList<Resource> GetAll()
		{
			int count = -1;
			// With defaultMaxRecords at 10000, GetAll() returns at most the first 10000 rows; use
			// the paged overload to reach further rows.
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary>
		///     Returns a typed TList of 'Resource' objects using data provided by the GetAll(Transaction, start, pageLength) method of the 'Resource' table.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		///<returns>
		/// A <see cref="TList{Resource}"/> class that can be used to create a Typed DataSource.
		/// </returns>
		public virtual TList<Resource> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Precondition
			SecurityContext.IsAuthorized("GetAll");
			TList<Resource> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager  = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				tmp = _DataProvider.ResourceProvider.GetAll(transactionManager, start, pageLength, out totalCount);

		
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			#endregion
			
			return tmp;

		}
		#endregion
		#endregion
			
		#region GetPaged Methods

			/// <summary>
			///  Gets a page of rows from the 'Resource' table using the following search criteria.
			/// </summary>
			/// <param name="totalCount">out parameter to get total records for query</param>
			/// <returns>A <see cref=" TList{Resource}"/>.</returns>
			public virtual TList<Resource> GetPaged(out int totalCount)
			{
				// Null where and order-by clauses mean no filter and the provider's default
				// ordering.
				return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
			}
				
			/// <summary>
			///  Gets a page of rows from the 'Resource' table using the following search criteria.
			/// </summary>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="totalCount">out parameter to get total records for query</param>
			/// <returns>A <see cref=" TList{Resource}"/>.</returns>
			public virtual TList<Resource> GetPaged(int start, int pageLength, out int totalCount)
			{
				return GetPaged(null, null, start, pageLength, out totalCount);
			}
		
				/// <summary>
				///  Gets a page of rows from the 'Resource' table using the following search criteria.
				/// </summary>
				/// <param name="whereClause">The WHERE clause of the SQL SELECT statement.</param>
				/// <param name="orderBy">Order by Clause to use (empty str if nothing is specified).</param>
				/// <param name="start">Row number at which to start reading.</param>
				/// <param name="pageLength">Number of rows to return.</param>
				/// <param name="totalCount">out parameter to get total records for query</param>
				/// <returns>A <see cref=" TList{Resource}"/>.</returns>
				public override TList<Resource> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
				{
			#region Precondition
			SecurityContext.IsAuthorized("GetPaged");
			TList<Resource> entities = null;
			totalCount = -1;
			TransactionManager transactionManager  = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				entities = _DataProvider.ResourceProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

		
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			#endregion
		
			return entities;
		}
		
		/// <summary>
		/// 	Gets total count of rows in the 'Resource'	table using the search criteria.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL SELECT statement.</param>
		/// <param name="totalCount">Total Count that would be returned without SQL Paging.</param>
		/// <returns>An int indicating the number of rows in the Database table.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <remarks>Values for char and varchar data types must be enclosed in single-quotes.</remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The returned page is thrown away; only the out count is kept. This still reads up to
			// defaultMaxRecords rows, and it runs the GetPaged authorization check rather than a
			// separate one.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		
		#endregion
		
		#region Find methods
		
		/// <summary>
		/// 	Finds rows using one or more complex filters
		/// </summary>		
		/// <param name="whereClause">The WHERE clause of the SQL SELECT statement.</param>
		/// <returns>A <see cref="TList{Resource}"/> of matching rows.</returns>		
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <remarks>Values for char and varchar data types must be enclosed in single-quotes.</remarks>
		public virtual TList<Resource> Find(string whereClause)
		{
			int count = -1;
			// whereClause is passed through to the provider unchanged; the capitalization and
			// quoting rules in the remarks are the caller's responsibility.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Finds rows using one or more complex filters
		/// </summary>		
		/// <param name="whereClause">The WHERE clause of the SQL SELECT statement.</param>
		/// <param name="start">Used for paging. The row at which the paged result should start.</param>
		/// <param name="pageLength">Used for paging. The length of a page.</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{Resource}"/> of matching rows.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <remarks>Values for char and varchar data types must be enclosed in single-quotes.</remarks>
		public override TList<Resource> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Precondition
			SecurityContext.IsAuthorized("Find");
			TList<Resource> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager  = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				tmp = _DataProvider.ResourceProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);

		
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			#endregion
			
			return tmp;
		}
		
		/// <summary>
		/// 	Finds rows using one or more complex filters
		/// </summary>		
		/// <param name="parameters"><see cref="IFilterParameterCollection"/>hat contains one or more parameters for querying</param>
		/// <returns>A <see cref="TList{Resource}"/> of matching rows.</returns>		
		public virtual TList<Resource> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string orderBy overload so the call does not bind to another Find
			// overload.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Finds rows using one or more complex filters
		/// </summary>		
		/// <param name="parameters"><see cref="IFilterParameterCollection"/>Collection of parameters that contains one or more parameters for querying</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL SELECT statement.</param>
		/// <returns>A <see cref="TList{Resource}"/> of matching rows.</returns>		
		public virtual TList<Resource> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// The count starts at 0 here, unlike the -1 used in the other wrappers, but the callee
			// overwrites it in every case.
			int count = 0; 
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count); 
		}
		
		/// <summary>
		/// 	Finds rows using one or more complex filters
		/// </summary>		
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> Collection of parameters that contains one or more parameters for querying</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL SELECT statement.</param>
		/// <param name="start">Used for paging. The row at which the paged result should start.</param>
		/// <param name="pageLength">Used for paging. The length of a page.</param>
		///<param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{Resource}"/> of matching rows.</returns>		
		public virtual TList<Resource> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Precondition
			// Both Find variants share the "Find" permission name, so they cannot be authorized
			// separately.
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<Resource> tmp = null;
			count = -1;			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
		
				tmp = _DataProvider.ResourceProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
						
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			#endregion
			
			return tmp;		
		}
		#endregion
			
		#region Insert methods
			
		/// <summary>
		/// 	Inserts a <see cref="Resource"/> object using ConnectionScope and a transaction.
		/// </summary>
		/// <param name="entity">There is no description for this parameter.</param>
		/// <remarks>
		/// 	The <see cref="ConnectionScope"/> class is a Disposable Helper Class that allows you to create scope within which a specific connection should be used, and be retrieved from subsequent (nested) calls using ConnectionScope.Current.
		/// 	This class ensures that all database work will use the same <see cref="System.Data.IDbConnection"/> within the scope while the instance remains undisposed, and will be handled in exception-safe manner.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(Resource entity)
		{
			// Validation runs after authorization and before any transaction is opened, so an
			// invalid entity never reaches the database.
			SecurityContext.IsAuthorized("Insert");
			
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			#region Base Insert
			
			TransactionManager transactionManager = null;
			bool returnResult = false;
			
			try
			{
                // Whether a transaction already existed must be captured before
                // ValidateOrCreateTransaction runs; afterwards one always exists, and the commit
                // decision below would be wrong.
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// Writes call the overload without noTranByDefault, so they always run inside a
				// transaction, joining an outer one if present.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// The returned flag is passed back to the caller as-is.
				returnResult = _DataProvider.ResourceProvider.Insert(transactionManager, entity);

                // If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    // Committing an outer transaction here would end work that the enclosing
                    // caller still owns, which is why the commit is limited to a transaction this
                    // method created.
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					// Rollback also fires when the transaction belongs to an outer caller, so a
					// failure here aborts the whole enclosing unit of work.
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
			
			// Returns false when the policy swallowed an exception, so false covers both an
			// unsuccessful insert and a handled failure.
			return returnResult;
		}
		
		/// <summary>
		/// 	Inserts a <see cref="TList{Resource}"/> object using ConnectionScope and a transaction.
		/// </summary>
		/// <param name="entityCollection">There is no description for this parameter.</param>
		/// <remarks>
		/// 	The <see cref="ConnectionScope"/> class is a Disposable Helper Class that allows you to create scope within which a specific connection should be used, and be retrieved from subsequent (nested) calls using ConnectionScope.Current.
		/// 	This class ensures that all database work will use the same <see cref="System.Data.IDbConnection"/> within the scope while the instance remains undisposed, and will be handled in exception-safe manner.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<Resource> Insert(TList<Resource> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole list is validated up front; a single invalid entity rejects the entire
			// batch before anything is written.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			#region Base Insert
			
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// The batch goes through one transaction, so a failure on any entity rolls back
				// all of them when this method owns the transaction.
				_DataProvider.ResourceProvider.Insert(transactionManager, entityCollection);
				
				// If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
			
			// Returns the same list that was passed in; it comes back even when a failure was
			// swallowed, so its return does not prove the insert happened.
			return entityCollection;
		}
		
		#endregion

		#region Update methods
		
		/// <summary>
		/// 	Updates a <see cref="Resource"/> object using ConnectionScope and a transaction.
		/// </summary>
		/// <param name="entity">There is no description for this parameter.</param>
		/// <remarks>
		/// 	The <see cref="ConnectionScope"/> class is a Disposable Helper Class that allows you to create scope within which a specific connection should be used, and be retrieved from subsequent (nested) calls using ConnectionScope.Current.
		/// 	This class ensures that all database work will use the same <see cref="System.Data.IDbConnection"/> within the scope while the instance remains undisposed, and will be handled in exception-safe manner.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(Resource entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			#region Base Update
			
			TransactionManager transactionManager = null;
			bool returnResult = false;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                // The outer-transaction check sits on the line above, in the same order as in
                // Insert; reversing the two lines breaks the commit rule.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// As with Insert, false can mean either an unsuccessful update or a failure that
				// the policy swallowed.
				returnResult = _DataProvider.ResourceProvider.Update(transactionManager, entity);

                // If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
			
			return returnResult;
		}
		
		/// <summary>
		/// 	Updates a list of <see cref="Resource"/> objects using ConnectionScope and a transaction.
		/// </summary>
		/// <param name="entityCollection">There is no description for this parameter.</param>
		/// <remarks>
		/// 	The <see cref="ConnectionScope"/> class is a Disposable Helper Class that allows you to create scope within which a specific connection should be used, and be retrieved from subsequent (nested) calls using ConnectionScope.Current.
		/// 	This class ensures that all database work will use the same <see cref="System.Data.IDbConnection"/> within the scope while the instance remains undisposed, and will be handled in exception-safe manner.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Resource> Update(TList<Resource> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			
			#region Base Update
			
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// As with the batch Insert, an invalid entity anywhere in the list has already
				// rejected the whole batch before this call.
				_DataProvider.ResourceProvider.Update(transactionManager, entityCollection);

                // If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
		
			// The list passed in is returned regardless of outcome when the policy swallows an
			// error.
			return entityCollection;
		}
		#endregion		
		
		#region Save methods
		
		/// <summary>
		/// 	Saves a <see cref="Resource"/> object using ConnectionScope and a transaction.
		/// </summary>
		/// <param name="entity">There is no description for this parameter.</param>
		/// <remarks>
		/// 	The <see cref="ConnectionScope"/> class is a Disposable Helper Class that allows you to create scope within which a specific connection should be used, and be retrieved from subsequent (nested) calls using ConnectionScope.Current.
		/// 	This class ensures that all database work will use the same <see cref="System.Data.IDbConnection"/> within the scope while the instance remains undisposed, and will be handled in exception-safe manner.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override Resource Save(Resource entity)
		{
			// Save uses its own "Save" permission name, separate from "Insert" and "Update", even
			// though it may do either.
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			#region Base Save
			
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// Any value the provider returns is discarded; the method hands back the entity
				// that was passed in.
				_DataProvider.ResourceProvider.Save(transactionManager, entity);

                // If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
			
			// This is the same instance the caller passed; nothing in this method swaps it for
			// another object.
			return entity;
		}
		
		/// <summary>
		/// 	Saves a list  <see cref="Resource"/> objects using ConnectionScope and a transaction.
		/// </summary>
		/// <param name="entityCollection">There is no description for this parameter.</param>
		/// <remarks>
		/// 	The <see cref="ConnectionScope"/> class is a Disposable Helper Class that allows you to create scope within which a specific connection should be used, and be retrieved from subsequent (nested) calls using ConnectionScope.Current.
		/// 	This class ensures that all database work will use the same <see cref="System.Data.IDbConnection"/> within the scope while the instance remains undisposed, and will be handled in exception-safe manner.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Resource> Save(TList<Resource> entityCollection)
		{
		
			#region Precondition
			// The list Save repeats the single-entity rules: authorize, then validate all
			// entities, then write in one transaction.
			SecurityContext.IsAuthorized("Save");
			#endregion
			
			#region Validate
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion
			
			#region Base Save
			
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				_DataProvider.ResourceProvider.Save(transactionManager, entityCollection);
                
				// If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
			
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		///  Deletes a <see cref="Resource"/> object using <see cref="ConnectionScope"/> and a transaction.
		/// </summary>
		/// <param name="entity"> There is no description for this parameter.</param>
		/// <remarks>
		/// 	The <see cref="ConnectionScope"/> class is a Disposable Helper Class that allows you to create scope within which a specific connection should be used, and be retrieved from subsequent (nested) calls using ConnectionScope.Current.
		/// 	This class ensures that all database work will use the same <see cref="System.Data.IDbConnection"/> within the scope while the instance remains undisposed, and will be handled in exception-safe manner.
		/// </remarks>		
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(Resource entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			#region Validate
			// Delete also requires a valid entity, so a record that fails validation cannot be
			// removed through this overload; the Delete by id overload skips this check.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			#endregion
			
			#region Base Delete
			
			TransactionManager transactionManager = null;
			bool returnResult = false; 
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// As with Update, false can mean either an unsuccessful delete or a failure that
				// the policy swallowed.
				returnResult = _DataProvider.ResourceProvider.Delete(transactionManager, entity);

                // If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
			
			return returnResult;
		}		

		/// <summary>
		///  Deletes a list of <see cref="Resource"/> objects using <see cref="ConnectionScope"/> and a transaction.
		/// </summary>
		/// <param name="entityCollection"> There is no description for this parameter.</param>
		/// <remarks>
		/// 	The <see cref="ConnectionScope"/> class is a Disposable Helper Class that allows you to create scope within which a specific connection should be used, and be retrieved from subsequent (nested) calls using ConnectionScope.Current.
		/// 	This class ensures that all database work will use the same <see cref="System.Data.IDbConnection"/> within the scope while the instance remains undisposed, and will be handled in exception-safe manner.
		/// </remarks>		
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<Resource> Delete(TList<Resource> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			#region Validate
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion
			
			#region Base Delete
			
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// The list is returned unchanged after the delete; the entities in it still exist
				// in memory.
				_DataProvider.ResourceProvider.Delete(transactionManager, entityCollection);

                // If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion

			return entityCollection;
		}

		/// <summary>
		///  Deletes a <see cref="Resource"/> object from the database using its key.
		/// </summary>
		/// <param name="key"> <see cref="ResourceKey"/> instance that hold primary key for table</param>		
		public bool Delete(ResourceKey key)
		{
			// Delegates to the id overload, so deleting by key does no entity validation.
			return Delete(key.Id);
		}

		/// <summary>
		///  Deletes a <see cref="Resource"/> object from the database using the primary key.
		/// </summary>
		/// <param name="id"> primary key value</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 id)
		{
			// No validation happens here because only the key value is available.
			SecurityContext.IsAuthorized("Delete");
			
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// As with the other deletes, false can mean either an unsuccessful delete or a
				// failure that the policy swallowed.
				returnResult = _DataProvider.ResourceProvider.Delete(transactionManager, id);


				// If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			return returnResult;
		}
		#endregion	
						
		#region Custom Methods
		#region GetByIdCategoryFromResourcePerCategory

			/// <summary>
			///     Return the select query result with rows that match the parameter list from the current data provider.
			/// </summary>
			/// <param name="idCategory"></param>
			/// <returns></returns>
			[DataObjectMethod(DataObjectMethodType.Select)]
			public virtual TList<Resource> GetByIdCategoryFromResourcePerCategory(System.Int32 idCategory)
			{
				int count = -1;
				return GetByIdCategoryFromResourcePerCategory(idCategory, 0, defaultMaxRecords, out count);
			}
				
			/// <summary>
			///     Return the select query result with rows that match the parameter list from the current data provider.
			/// </summary>
			/// <param name="idCategory"></param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			///<param name="totalCount">out parameter to get total records for query</param>
			/// <returns></returns>
			[DataObjectMethod(DataObjectMethodType.Select)]
			public virtual TList<Resource> GetByIdCategoryFromResourcePerCategory(System.Int32 idCategory, int start, int pageLength, out int totalCount)
			{
				#region Precondition
				// This custom query has its own permission name, separate from the GetBy and Find
				// permission names.
				SecurityContext.IsAuthorized("GetByIdCategoryFromResourcePerCategory");
				TList<Resource> entityTList = null;
				TransactionManager transactionManager  = null;
				totalCount = -1;
				try
				{
					// Runs as a read, so no transaction is started unless the surrounding
					// ConnectionScope already has one.
					transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

					NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

					// Unlike GetByResourceType, the provider list is returned directly, without
					// being wrapped in a new TList.
					entityTList = _DataProvider.ResourceProvider.GetByIdCategoryFromResourcePerCategory(transactionManager, idCategory, start, pageLength, out totalCount);

		
				}
				catch(Exception ex)
				{
					if (transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
					if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					{
						throw;
					}
				}
				#endregion
				
				return entityTList;
			}

		#endregion

		#endregion
		
		#region Source

		#region GetById
		#region GetById_CategoryFromResourcePerCategory
		
		/// <summary>
		///     Gets a row by ID from the 'Resource' table using deep loading approach.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="deep">if set to true, all property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</param>
		/// <param name="deepLoadType">Type of deep load method that will be used.</param>
		/// <param name="childTypes">Type array to Exclude or Include while deep loading</param>
		/// <returns>A <see cref="Resource"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Resource DeepLoadById(System.Int32 id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The caller must hold both "DeepLoadById" and the "GetById" and "DeepLoad"
			// permissions that the nested calls check.
			SecurityContext.IsAuthorized("DeepLoadById");
			// hasTransaction is read but never used in this method.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			Resource entity = GetById(id);

			// A missing row, or a swallowed lookup error, yields null; deep loading is skipped and
			// null is returned.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		#endregion
		#endregion
		
		#region DeepLoad

		#region Single (all properties collection depth one)
		/// <summary>
		/// Deep Loads the <see cref="Resource"/> object. For all property collections it will load their children and one level deep load of property collection needs to be disabled manually.
		/// </summary>
		/// <param name="entity"><see cref="Resource"/> object for which to load children that are related to it</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Resource entity)
		{
			// No child types are listed and deep is false, so only the entity's own property
			// collections are loaded, one level deep.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Resource"/> object with criteria based of the child Type property collections
		/// </summary>
		/// <remarks>All property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</remarks>
		/// <param name="entity"><see cref="Resource"/> object for which to load children that are related to it</param>
		/// <param name="deep">if set to true, all property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Resource entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Resource"/> object with criteria based of the child Type property collections
		/// </summary>
		/// <remarks>All property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</remarks>
		/// <param name="entity"><see cref="Resource"/> object for which to load children that are related to it</param>
		/// <param name="deep">if set to true, all property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</param>
		/// <param name="deepLoadType">Type of deep load method that will be used.</param>
		/// <param name="childTypes">Type array to Exclude or Include while deep loading</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Resource entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				// Deep loading is a read and uses noTranByDefault, so it does not start a
				// transaction of its own.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
				// Related collections are filled into the given entity in place; the method
				// returns nothing.
				_DataProvider.ResourceProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// A swallowed failure leaves the entity partially loaded or not loaded at all,
				// with no signal to the caller.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		#endregion
		
		#region List (no paging & all properties collection depth one)
		/// <summary>
		/// Deep Loads a list of <see cref="Resource"/> objects. For all property collections it will load their children and one level deep load of property collection needs to be disabled manually.
		/// </summary>
		/// <param name="entityCollection">list of <see cref="Resource"/> objects for which to load children to to it</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Resource> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a list of <see cref="Resource"/> objects with criteria based of the child Type property collections. For all property collections it will load their children and one level deep load of property collection needs to be disabled manually.
		/// </summary>
		/// <remarks>All property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</remarks>
		/// <param name="entityCollection">list of <see cref="Resource"/> objects for which to load children to to it</param>
		/// <param name="deep">if set to true, all property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Resource> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a list of<see cref="Resource"/> objects with criteria based of the child Type property collections. For all property collections it will load their children and one level deep load of property collection needs to be disabled manually.
		/// </summary>
		/// <remarks>All property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</remarks>
		/// <param name="entityCollection">list of <see cref="Resource"/> objects for which to load children to to it</param>
		/// <param name="deep">if set to true, all property collections in the object graph will be loaded (only the ones of one level depth if deepLoadType is set to 'EntityType')</param>
		/// <param name="deepLoadType">Type of deep load method that will be used.</param>
		/// <param name="childTypes">Type array to Exclude or Include while deep loading</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<Resource> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				// The same read rule applies to the list overload: the current transaction is used
				// only if one is already open.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;
				_DataProvider.ResourceProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);

			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		#endregion
		#endregion
		
		#region DeepSave

		#region Single (all properties collection depth one)
		
		/// <summary>
		/// Deep Save the <see cref="Resource"/> object. For all property collections it will saved their children and one level deep save of property collection needs to be disabled manually.
		/// </summary>
		/// <param name="entity"><see cref="Resource"/> object for which to save the object graph.</param>
		/// <returns>Returns false if some property update failed</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Resource entity)
		{
			// IncludeChildren with an empty type list is the default for saving the entity's whole
			// graph.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the <see cref="Resource"/> object with criteria based of the child Type property collections. For all property collections it will saved their children and one level deep save of property collection needs to be disabled manually.
		/// </summary>
		/// <param name="entity"><see cref="Resource"/> object for which to save the object graph.</param>
		/// <param name="deepSaveType">Type of deep save method that will be used.</param>
		/// <param name="childTypes">Type array to Exclude or Include while deep saving</param>
		/// <returns>Returns false if some property update failed</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Resource entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			#region Validate
			if(!entity.IsValid)
			{
				// Unlike the other writes, this exception carries no error text from the entity.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			#endregion
			
			#region Base DeepSave
			
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                // The object graph is saved in a single transaction, so a failure in any child
                // rolls back the parent too when this method owns the transaction.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// The provider reports false when some part of the graph failed to save, and that
				// flag is returned as-is.
				returnResult = _DataProvider.ResourceProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

                // If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
			
			return returnResult;
		}
		#endregion
		
		#region List (no paging & all properties collection depth one)
		/// <summary>
		/// Deep Save a list of <see cref="Resource"/> objects. For all property collections it will saved their children and one level deep save of property collection needs to be disabled manually.
		/// </summary>
		/// <param name="entityCollection">list of <see cref="Resource"/> objects for which to save the object graph.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Resource> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save a list of <see cref="Resource"/> objects with criteria based of the child Type property collections. For all property collections it will saved their children and one level deep save of property collection needs to be disabled manually.
		/// </summary>
		/// <param name="entityCollection">list of <see cref="Resource"/> objects for which to save the object graph.</param>
		/// <param name="deepSaveType">Type of deep save method that will be used.</param>
		/// <param name="childTypes">Type array to Exclude or Include while deep saving</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<Resource> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			#region Validate
			if(!entityCollection.IsValid)
			{
				// As with the single-entity DeepSave, no error list is attached to the exception
				// here.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			#endregion
			
			#region Base DeepSave
			
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				NetTiersProvider _DataProvider = ConnectionScope.Current.DataProvider;

				// The whole list's object graphs share one transaction with a single commit or
				// rollback.
				returnResult = _DataProvider.ResourceProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
                
				// If there's no outer transaction and we have initiated the transaction,
                // a call to Commit() will cause the underlying transaction to end.
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Commit();
                }
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
            }
			
			#endregion
			
			return returnResult;
		}
		#endregion
		#endregion
		#endregion
		

		#region Custom Methods

		#region private fields
		/// <summary>
		/// This policy name is given to DomainUtil.HandleException on every failure; whether an
		/// exception is rethrown depends on how that policy is configured.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";

		/// <summary>
		/// false makes reads join an existing transaction without starting a new one; writes ignore
		/// this flag.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		/// Caps every default overload: without explicit paging, no call returns more than 10000
		/// rows.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
		#endregion		
	}
}
