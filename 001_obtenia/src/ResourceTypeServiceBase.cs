using System;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;

using obtenia;
using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Security;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;


namespace obtenia
{
	/// <summary>
	/// Provides business logic for the underlying data related to the 
	/// <see cref="ResourceType"/> entity, including persistence methods.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class ResourceTypeServiceBase : ServiceBase<ResourceType, ResourceTypeKey>
	{
		/// <summary>
		/// One static context is shared by every instance of this service and its subclasses.
		/// Authorization rules are per type, not per service object.
		/// </summary>
		private static SecurityContext<ResourceType> securityContext = new SecurityContext<ResourceType>();
		/// <summary>
		/// Policy name passed to DomainUtil.HandleException in every catch block. Its result
		/// decides whether an exception is rethrown or swallowed, so it decides whether callers see
		/// failures at all.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed only by the read and deep-load paths. Inserts, updates, saves, deletes and deep
		/// saves call the parameterless ValidateOrCreateTransaction, so changing this value does
		/// not affect writes.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Page length used by every overload that takes no paging arguments, starting at row 0.
		/// For example, GetAll() on a table of 12000 rows asks the provider for rows 0 through 9999
		/// only.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		/// <summary>
		/// Returns an initialized <see cref="ResourceType"/> instance.
		/// Use this method when creating a new instance of ResourceType instead of the new Operator.
		/// </summary>
		/// <returns>A new <see cref="ResourceType"/> instance.</returns>
		public static ResourceType CreateResourceType(string name) 
		{
			// Only Name is set; every other field keeps the entity's default value, so the result
			// may still fail IsValid before Insert.
			ResourceType newEntity = new ResourceType();
			newEntity.Name = name;
			return newEntity;
		}
	
		/// <summary>
		/// Gets the <see cref="SecurityContext{T}"/> object, which provides static role-based security check methods.
		/// </summary>
		public static SecurityContext<ResourceType> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}
		#region Get By Foreign Key Functions

		/// <summary>
		/// Gets a <see cref="ResourceType"/> object from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key"><see cref="ResourceTypeKey"/> instance that points to a unique <see cref="ResourceType"/> in the database.</param>
		/// <returns>If found, an instance of the <see cref="ResourceType"/> entity.</returns>
		/// <exception cref="ArgumentNullException">If the  argument is null.</exception>
		/// <exception cref="EntityNotFoundException">Thrown if a ResourceType instance with the matching criteria is not found in the database.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override ResourceType Get(ResourceTypeKey key)
		{
			// A null key throws NullReferenceException here before any authorization check or
			// transaction. Only key.Id is used; the rest of the key is ignored.
			return GetById(key.Id);
		}
		
		/// <summary>
		/// Gets a <see cref="ResourceType"/> object from the DataSource category by the unique identifier field Id.
		/// </summary>
		/// <param name="id">[Not Null] Primary Key value of the <see cref="ResourceType"/> instance that the pointer hou references within the database.</param>
		/// <returns>If found, an instance of the <see cref="ResourceType"/> entity.</returns>
		/// <exception cref="ArgumentNullException">If the ResourceTypeId argument is null.</exception>
        /// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
        /// <remarks>Note that this method will throw a runtime <see cref="EntityNotFoundException">EntityNotFoundException</see>
        /// if the row is not found in the database. Use <see cref="GetById(ResourceType)"/> if instead you would rather receive
        /// <c>Null</c> when the row is not found.</remarks>
		/// <exception cref="EntityNotFoundException">Thrown if a ResourceType instance with the matching criteria is not found in the database.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ResourceType GetById(int id)
		{
			// The count from this overload is discarded; it reads with start 0 and a page length
			// of defaultMaxRecords.
			int count = -1;
			return GetById(id, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets a <see cref="ResourceType"/> object from the DataSource category by the unique identifier field Id.
		/// </summary>
		/// <param name="id">[Not Null] Primary Key value of the <see cref="ResourceType"/> instance that the pointer hou references within the database.</param>
		/// <param name="start">Starting position (physical) within the result rows.</param>
		/// <param name="pageLength">Number of rows to return per page.</param>
		/// <param name="totalCount">Number of records returned.</param>
		/// <returns>If found, an instance of the <see cref="ResourceType"/> entity.</returns>
		/// <exception cref="ArgumentNullException">If the ResourceTypeId argument is null.</exception>
        /// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
        /// <remarks>Note that this method will throw a runtime <see cref="EntityNotFoundException">EntityNotFoundException</see>
        /// if the row is not found in the database. Use <see cref="GetById(ResourceType)"/> if instead you would rather receive
        /// <c>Null</c> when the row is not found.</remarks>
		/// <exception cref="EntityNotFoundException">Thrown if a ResourceType instance with the matching criteria is not found in the database.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ResourceType GetById(int id, int start, int pageLength, out int totalCount)
		{
		    // Authorization runs first, before any transaction is opened. The string is the
		    // operation name checked; each method family passes its own name.
		    SecurityContext.IsAuthorized("GetById");
		    // Assigned before the try block so the out parameter has a definite value (-1) even
		    // when the provider throws and the policy swallows the exception.
		    totalCount = -1;
		    ResourceType entity = null;
			#region Get By Foreign Key Function GetById
            TransactionManager transactionManager = null;
            try
            {
                // Reads open or join a transaction with the same flag as other reads. They only
                // roll back, and never commit here.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                // The provider is taken from the current scope after the transaction is set up, so
                // the query runs on that scope's connection.
                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                entity = currentTempDataProvider.ResourceTypeProvider.GetById(transactionManager, id, start, pageLength, out totalCount);
			}
            catch (Exception exception)
            {
                // roll back the transaction as needed
                if (transactionManager != null && transactionManager.IsOpen)
                {
				    transactionManager.Rollback();
                }
                // When the handler returns false, the exception is swallowed and the method
                // returns null with totalCount left at -1. Callers should treat null as either
                // "not found" or "failed and handled".
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
            }
            finally
            {
            }
            #endregion
            
			return entity;
		}
		
		/// <summary>
		/// Gets a <see cref="ResourceType"/> object from the DataSource category by the unique identifier field Name.
		/// </summary>
		/// <param name="name">key.Name.</param>
		/// <returns>If found, an instance of the <see cref="ResourceType"/> entity.</returns>
		/// <exception cref="ArgumentNullException">If the ResourceTypeId argument is null.</exception>
        /// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
        /// <remarks>Note that this method will throw a runtime <see cref="EntityNotFoundException">EntityNotFoundException</see>
        /// if the row is not found in the database. Use <see cref="GetByName(ResourceType)"/> if instead you would rather receive
        /// <c>Null</c> when the row is not found.</remarks>
		/// <exception cref="EntityNotFoundException">Thrown if a ResourceType instance with the matching criteria is not found in the database.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ResourceType GetByName(string name)
		{
			int count = -1;
			// The count from this overload is discarded; it reads with start 0 and a page length
			// of defaultMaxRecords.
			return GetByName(name, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets a <see cref="ResourceType"/> object from the DataSource category by the unique identifier field Name.
		/// </summary>
		/// <param name="name">key.Name.</param>
		/// <param name="start">Starting position (physical) within the result rows.</param>
		/// <param name="pageLength">Number of rows to return per page.</param>
		/// <param name="totalCount">Number of records returned.</param>
		/// <returns>If found, an instance of the <see cref="ResourceType"/> entity.</returns>
		/// <exception cref="ArgumentNullException">If the ResourceTypeId argument is null.</exception>
        /// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
        /// <remarks>Note that this method will throw a runtime <see cref="EntityNotFoundException">EntityNotFoundException</see>
        /// if the row is not found in the database. Use <see cref="GetByName(ResourceType)"/> if instead you would rather receive
        /// <c>Null</c> when the row is not found.</remarks>
		/// <exception cref="EntityNotFoundException">Thrown if a ResourceType instance with the matching criteria is not found in the database.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ResourceType GetByName(string name, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetByName");
		    // Assigned before the try block so the out parameter is -1 if the lookup fails and the
		    // exception is swallowed.
		    totalCount = -1;
		    ResourceType entity = null;
			#region Get By Foreign Key Function GetByName
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                entity = currentTempDataProvider.ResourceTypeProvider.GetByName(transactionManager, name, start, pageLength, out totalCount);
			}
            catch (Exception exception)
            {
                // roll back the transaction as needed
                if (transactionManager != null && transactionManager.IsOpen)
                {
				    transactionManager.Rollback();
                }
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
            }
            finally
            {
            }
            #endregion
            
			return entity;
		}
		#endregion Get By Foreign Key Functions
		
										
		#region Get Methods

		/// <summary>
		/// Gets a <see cref="TList{ResourceType}"/> object from the DataSource.
		/// </summary>
		/// <returns>A read-only <see cref="TList{ResourceType}"/> instance.</returns>
		/// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
		public override TList<ResourceType> GetAll()
		{
			int count = -1;
			// The count is discarded; the result holds at most defaultMaxRecords rows.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
										
		/// <summary>
		/// Gets a <see cref="TList{ResourceType}"/> object from the DataSource.
		/// </summary>
		/// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
		/// <param name="start">Starting position (physical) within the result rows.</param>
		/// <param name="pageLength">Number of rows to return per page.</param>
		/// <param name="totalCount">Number of records returned.</param>
		/// <returns>A read-only <see cref="TList{ResourceType}"/> instance.</returns>
		public virtual TList<ResourceType> GetAll(int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetAll");
		    TList<ResourceType> list = null;
			// Stays -1 and list stays null when the provider throws and the policy swallows the
			// exception.
			totalCount = -1;
			#region Get All Function GetAll
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                list = currentTempDataProvider.ResourceTypeProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
            catch (Exception exception)
            {
                // roll back the transaction as needed
                if (transactionManager != null && transactionManager.IsOpen)
                {
				    transactionManager.Rollback();
                }
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
            }
            finally
            {
            }
			#endregion
            
			return list;
		}

		/// <summary>
		/// Gets a page of <see cref="ResourceType"/> objects from the DataSource.
		/// </summary>
		/// <param name="totalCount">[OutAttribute] Number of records returned.</param>
		/// <returns>A page of rows from the database represented by a <see cref="TList{ResourceType}"/> instance.</returns>
		public virtual TList<ResourceType> GetPaged(out int totalCount)
		{
			// A null where clause and a null order by mean no filter and no caller-chosen
			// ordering, limited to the first defaultMaxRecords rows.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of <see cref="ResourceType"/> objects from the DataSource.
		/// </summary>
		/// <param name="start">Starting position (physical) within the result rows.</param>
		/// <param name="pageLength">Number of rows to return per page.</param>
		/// <param name="totalCount">[OutAttribute] Number of records returned.</param>
		/// <returns>A page of rows from the database represented by a <see cref="TList{ResourceType}"/> instance.</returns>
		public virtual TList<ResourceType> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of <see cref="ResourceType"/> objects from the DataSource.
		/// </summary>
		/// <remarks>This method simply builds and executes a paged query with the submitted search criteria and ordering options.</remarks>
		/// <param name="whereClause">
		/// The WHERE clause, starting with a property name.
		/// <br/>For example: <c>CategoryId = 42 and Title like ""foo%""</c>
		/// <br/>See the related Developer Guide for more details.
		/// </param>
		/// <param name="orderBy">
		/// Database column name by which the results are ordered, optionally followed by ASC/DESC keyword. Deterministic.
		/// <br/>Please note that as per the design this parameter is used in a SQL string, and the following words are forbidden and detected: "DELETE", "INSERT", "UPDATE", "ALTER", "DROP", "CREATE", "TRUNCATE".
		/// </param>
		/// <param name="start">Starting position (physical) within the result rows.</param>
		/// <param name="pageLength">Number of rows to return per page.</param>
		/// <param name="totalCount">[OutAttribute] Number of records returned.</param>
		/// <returns>A page of rows from the database represented by a <see cref="TList{ResourceType}"/> instance.</returns>
		/// <exception cref="ArgumentException">Wrong order by clause specified.</exception>
		public override TList<ResourceType> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetPaged");
			TList<ResourceType> list = null;
			// Stays -1 if the query fails and the exception is swallowed. orderBy is embedded in
			// SQL text by the provider, which per the documentation rejects certain keywords with
			// ArgumentException.
			totalCount = -1;
			#region Get Paged Function GetPaged
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                list = currentTempDataProvider.ResourceTypeProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
            catch (Exception exception)
            {
                // roll back the transaction as needed
                if (transactionManager != null && transactionManager.IsOpen)
                {
				    transactionManager.Rollback();
                }
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
            }
            finally
            {
            }
			#endregion
            
			return list;
		}
		#endregion

	    #region GetByPaging
	    /// <summary>
	    /// Gets the total number of items in the datasource from a query using the field's current settings
	    /// </summary>
        /// <param name="whereClause">The filter over the resourceType.</param>
	    /// <param name="totalCount">Number of records returned.</param>
	    /// <returns>The number of records.</returns>
	    public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Runs the full paged query, fetching up to defaultMaxRecords rows, only to read the
			// count; the list itself is thrown away. orderBy is null because ordering does not
			// change the count.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
		
		
		#region Find Methods

        #region Find
				
		/// <summary cref="obtenia.ResourceTypeServiceBase.Find(IFilterParameterCollection, int, int, out int)"></summary>
		public virtual TList<ResourceType> Find(string whereClause)
		{
			int count = -1;
			// The count is discarded; the result holds at most defaultMaxRecords rows.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary cref="obtenia.ResourceTypeServiceBase.Find(IFilterParameterCollection, string, int, int, out int)"></summary>
		public override TList<ResourceType> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
		    // Both Find families check the same "Find" operation name, so authorizing one
		    // authorizes the other.
		    SecurityContext.IsAuthorized("Find");
			TList<ResourceType> list = null;
			// Stays -1 and list stays null when the exception is swallowed.
			totalCount = -1;
			#region Find One
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                list = currentTempDataProvider.ResourceTypeProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
            catch (Exception exception)
            {
                // roll back the transaction as needed
                if (transactionManager != null && transactionManager.IsOpen)
                {
				    transactionManager.Rollback();
                }
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
            }
            finally
            {
            }
			#endregion

			return list;
		}

        #endregion

        #region Find using IFilterParameterCollection

        /// <summary cref="obtenia.ResourceTypeServiceBase.Find(IFilterParameterCollection, int, int, out int)"></summary>
		public virtual TList<ResourceType> Find(IFilterParameterCollection parameters)
		{
			// A null orderBy leaves ordering to the provider.
			return Find(parameters, null);
		}

		/// <summary cref="obtenia.ResourceTypeServiceBase.Find(IFilterParameterCollection, string, int, int, out int)"></summary>
		public virtual TList<ResourceType> Find(IFilterParameterCollection parameters, string orderBy)
		{
			int count = 0;
			// The initial value is irrelevant because the out call overwrites it; the result holds
			// at most defaultMaxRecords rows.
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets a page of <see cref="ResourceType"/> objects from the DataSource.
		/// </summary>
		/// <remarks>This method simply builds and executes a paged query with the submitted search criteria and ordering options.</remarks>
        /// <param name="parameters">The filter collection for filtering over the resourceType.</param>
		/// <param name="orderBy">
		/// Database column name by which the results are ordered, optionally followed by ASC/DESC keyword. Deterministic.
		/// <br/>Please note that as per the design this parameter is used in a SQL string, and the following words are forbidden and detected: "DELETE", "INSERT", "UPDATE", "ALTER", "DROP", "CREATE", "TRUNCATE".
		/// </param>
		/// <param name="start">Starting position (physical) within the result rows.</param>
		/// <param name="pageLength">Number of rows to return per page.</param>
		/// <param name="count">[OutAttribute] Number of records returned.</param>
		/// <returns>A page of rows from the database represented by a <see cref="TList{ResourceType}"/> instance.</returns>
		/// <exception cref="ArgumentException">Wrong order by clause specified.</exception>
		public virtual TList<ResourceType> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		    SecurityContext.IsAuthorized("Find");
		    TransactionManager transactionManager = null;
            TList<ResourceType> list = null;
            // Set before the try block so the out parameter is -1 if the provider throws and the
            // exception is swallowed.
            count = -1;
			#region Find Many
			try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                list = currentTempDataProvider.ResourceTypeProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
            catch (Exception exception)
            {
                // roll back the transaction as needed
                if (transactionManager != null && transactionManager.IsOpen)
                {
				    transactionManager.Rollback();
                }
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
            }
			#endregion

			return list;
		}

		#endregion
		#endregion		
		
		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="ResourceType"/> object into the database using the DataSource.
		/// </summary>
		/// <param name="entity"><see cref="ResourceType"/> object.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(ResourceType entity)
		{
		    SecurityContext.IsAuthorized("Insert");
		    // Validation happens before any transaction is opened, so an invalid entity never
		    // touches the connection scope. The thrown exception carries entity.Error for the
		    // caller.
		    if (!entity.IsValid) {
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try 
			{

			    #region Cascade Insert HasMany

			    bool _transactionOwner_;
			    // Read before ValidateOrCreateTransaction so the flag reflects the scope on entry.
			    // It is true when a caller already holds a transaction; the commit below then runs
			    // only when it is false, that is, only when this call opened the transaction. The
			    // caller keeps ownership of its own transaction.
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                returnResult = currentTempDataProvider.ResourceTypeProvider.Insert(transactionManager, entity);	

				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}		
														
				#endregion

			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// The exception is rethrown only when the policy handler returns true. Otherwise
				// it is swallowed and the method returns false, as if the insert had simply not
				// succeeded.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			finally
			{				
			}
			
			return returnResult;
		}

		/// <summary>
		/// Inserts a <see cref="ResourceType"/> object into the database using the DataSource.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{ResourceType}"/> collection object.</param>
		/// <returns>the entityCollection is returned when successful, otherwise a null value is returned.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<ResourceType> Insert(TList<ResourceType> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			if (!entityCollection.IsValid) {
				// The whole collection is validated up front. If any member is invalid, nothing is
				// inserted, and the exception carries the combined errors from GetErrorsFromList.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ResourceType>(entityCollection));
			}
			TransactionManager transactionManager = null;
			try
			{

			    // Captured before ValidateOrCreateTransaction so it shows whether the caller
			    // already held a transaction. Commit below happens only when it did not.
			    bool _transactionOwner_;
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                currentTempDataProvider.ResourceTypeProvider.Insert(transactionManager, entityCollection);
                
				#region Cascade Insert HasMany
				
				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}


                #endregion

			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			finally
			{	
			}	

			// The same collection instance is returned whether or not the insert succeeded. If the
			// policy swallows an exception, execution still reaches this line, so a non-null
			// result does not prove the rows were written.
			return entityCollection;
		}
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates an existing <see cref="ResourceType"/> object in the database using the DataSource.
		/// </summary>
		/// <param name="entity">The instance containing the update state.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(ResourceType entity)
		{
		    SecurityContext.IsAuthorized("Update");
		    // Checked before opening a transaction, so an invalid entity throws without touching
		    // the connection scope.
		    if (!entity.IsValid) {
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{

			    // Captured before ValidateOrCreateTransaction; when a transaction already existed,
			    // the commit is left to its owner.
			    bool _transactionOwner_;
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                returnResult = currentTempDataProvider.ResourceTypeProvider.Update(transactionManager, entity);	
				#region Cascade Update HasMany
				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}	
				#endregion
			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					// Rolls back any open transaction, including one the caller began before this
					// update.
					transactionManager.Rollback();
				}
				// If the handler returns false, the method returns false without telling the
				// caller why.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			finally
			{	
			}	
			// return
			return returnResult;
		}

		/// <summary>
		/// Updates an existing <see cref="ResourceType"/> object in the database using the DataSource.
		/// All entities of the entityCollection parameter must already exist in the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection instance containing the entities to update.</param>
		/// <returns>the entityCollection is returned when successful, otherwise a null value is returned.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ResourceType> Update(TList<ResourceType> entityCollection)
		{
		    SecurityContext.IsAuthorized("Update");
		    // One invalid member stops the whole batch before any transaction is opened.
		    if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ResourceType>(entityCollection));
			}
			TransactionManager transactionManager = null;
			try
			{

			    // Captured before ValidateOrCreateTransaction; when a transaction already existed,
			    // the commit is left to its owner.
			    bool _transactionOwner_;
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                currentTempDataProvider.ResourceTypeProvider.Update(transactionManager, entityCollection);				
				
                #region Cascade Update HasMany

				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}

				#endregion

			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					// Rolls back any open transaction, including one the caller began, so earlier
					// work in that transaction is lost too.
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			finally
			{	
			}	

			// Like the insert overload, this returns the caller's collection even after a
			// swallowed failure. A non-null result is not evidence that the update ran.
			return entityCollection;
		}
		
		#endregion

		#region Save Methods

		/// <summary>
		/// Saves an existing <see cref="ResourceType"/> object in the database using the DataSource.
		/// The Save method on this object is meant to be used in web scenarios when single instance data
		/// binding is supported in the UI and state management is implemented with storing the entity
		/// in either a control's view state or session state.
		/// </summary>
		/// <param name="entity">The entity instance containing the save state.</param>
		/// <returns>The entity is returned when successful, otherwise a null value is returned.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override ResourceType Save(ResourceType entity)
        {
		    SecurityContext.IsAuthorized("Save");
		    // Checked before opening a transaction, so an invalid entity throws without touching
		    // the connection scope.
		    if (!entity.IsValid) {
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			TransactionManager transactionManager = null;
			try
			{
			    // Captured before ValidateOrCreateTransaction; when a transaction already existed,
			    // the commit is left to its owner.
			    bool _transactionOwner_;
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                currentTempDataProvider.ResourceTypeProvider.Save(transactionManager, entity);

                #region Cascade Save HasMany

				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}

				#endregion
			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					// Rolls back any open transaction, including one the caller owns.
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			finally
			{
			}
			
			// The entity passed in is returned even when the save failed and the exception was
			// swallowed.
			return entity;
		}

		/// <summary>
		/// Saves an existing <see cref="ResourceType"/> object in the database using the DataSource.
		/// All entities of the entityCollection parameter must already exist in the datasource.
		/// The Save method on this object is meant to be used in single instance data binding is supported in the UI and state management is implemented with storing the entity
		/// in either a control's view state or session state.
		/// </summary>
		/// <param name="entityCollection">The entity instance containing save state.</param>
		/// <returns>The entity is returned when successful, otherwise a null value is returned.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ResourceType> Save(TList<ResourceType> entityCollection)
        {
		    SecurityContext.IsAuthorized("Save");
		    // One invalid member stops the whole batch before any transaction is opened.
		    if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ResourceType>(entityCollection));
			}
			TransactionManager transactionManager = null;
			try
			{
			    // Captured before ValidateOrCreateTransaction; when a transaction already existed,
			    // the commit is left to its owner.
			    bool _transactionOwner_;
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                currentTempDataProvider.ResourceTypeProvider.Save(transactionManager, entityCollection);

				#region Cascade Save HasMany

				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}

				#endregion

			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			finally
			{
			}	

			// Returned unchanged even after a swallowed failure, so the return value cannot be
			// used to detect a failed save.
			return entityCollection;
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a <see cref="ResourceType"/> object from the database using the DataSource.
		/// </summary>
		/// <param name="entity">The instance to delete.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(ResourceType entity)
		{
		    SecurityContext.IsAuthorized("Delete");
		    // Delete also requires the entity to pass validation, so an entity with invalid field
		    // values cannot be deleted through this overload even though only its key matters for
		    // the delete.
		    if (!entity.IsValid)
		    {
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{

			    // Captured before ValidateOrCreateTransaction; when a transaction already existed,
			    // the commit is left to its owner.
			    bool _transactionOwner_;
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                returnResult = currentTempDataProvider.ResourceTypeProvider.Delete(transactionManager, entity);	
				
				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}		
			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					// Rolls back any open transaction, including one the caller owns.
					transactionManager.Rollback();
				}
				// If the handler returns false, the method returns false without telling the
				// caller why.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			finally
			{				
			}

			return returnResult;
		}

		/// <summary>
		/// Deletes a <see cref="ResourceType"/> object from the database using the DataSource.
		/// </summary>
		/// <param name="entityCollection">The collection instance to delete.</param>
		/// <returns>the entityCollection is returned when successful, otherwise a null value is returned.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<ResourceType> Delete(TList<ResourceType> entityCollection)
		{
		    SecurityContext.IsAuthorized("Delete");
		    // One invalid member stops the whole batch before any transaction is opened.
		    if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ResourceType>(entityCollection));
			}
			TransactionManager transactionManager = null;
			try
			{

			    // Captured before ValidateOrCreateTransaction; when a transaction already existed,
			    // the commit is left to its owner.
			    bool _transactionOwner_;
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                currentTempDataProvider.ResourceTypeProvider.Delete(transactionManager, entityCollection);				

				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			finally
			{				
			}	

			// Returned unchanged even after a swallowed failure. Callers cannot use this value to
			// confirm the rows were deleted.
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a <see cref="ResourceType"/> object from the database using the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
		public bool Delete(ResourceTypeKey key)
		{
			// This path goes through Delete(int), which checks authorization but performs no
			// entity validation. It can therefore delete a row whose in-memory entity would fail
			// IsValid.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// Deletes a <see cref="ResourceType"/> object from the database using the DataSource.
		/// </summary>
		/// <param name="id">the primary key found in the Id field of this <see cref="ResourceType">ResourceType</see> object.</param>
		/// <returns>true if successful, false otherwise.</returns>
		/// <remarks>This is a generated method. It invokes the base of several overloads. It is recommended that you use an overload with more input parameters rather than this one.</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int id)
		{
		    // Unlike the entity overloads, there is no validation step here; only the id reaches
		    // the provider.
		    SecurityContext.IsAuthorized("Delete");
            bool returnResult = false;
			TransactionManager transactionManager = null;
			try
			{

			    // Captured before ValidateOrCreateTransaction; when a transaction already existed,
			    // the commit is left to its owner.
			    bool _transactionOwner_;
			    _transactionOwner_ = ConnectionScope.Current.HasTransaction;			    
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
                returnResult = currentTempDataProvider.ResourceTypeProvider.Delete(transactionManager, id);
				
				// commit the transaction
				if (!_transactionOwner_ && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}	
			}
			catch (Exception exception)
			{
				// roll back the transaction as needed
				if (transactionManager != null && transactionManager.IsOpen)
				{
					// Rolls back any open transaction, including one the caller owns.
					transactionManager.Rollback();
				}
                // If the handler returns false, the method returns false, which looks the same as
                // a delete that removed no row.
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
			}
			finally
			{			
			}
			
			return returnResult;
		}
		#endregion
		
	    #region DeepLoad Methods

        /// <summary>
        ///	Deep Loads the <see cref="ResourceType"/> object.
        ///	The current overload defaults to <c>DeepLoadType.IncludeChildren</c> and <see cref="Type">no</see> child Types.
        /// </summary>
		/// <param name="id"></param>
        /// <param name="deep">if true, then descend the object graph and load all the child nodes; otherwise only the node in question and its immediate fields are loaded.</param>
        /// <param name="deepLoadType">Type that determines how to continue the load operation.</param>
        /// <param name="childTypes">An array containing <i>ALL</i> the types to include or exclude from the load operation.</param>
        /// <returns>A <see cref="ResourceType"/> object.</returns>
		/// <remarks>
		/// This method can throw <see cref="EntityNotFoundException"/>.
		/// </remarks>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ResourceType DeepLoadById(int id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
		    SecurityContext.IsAuthorized("DeepLoadById");
            bool _transactionOwner_ = ConnectionScope.Current.HasTransaction;
            #region Controller Pattern
            ResourceType entity;
            // GetById runs its own "GetById" authorization, and DeepLoad then runs "DeepLoad". A
            // caller therefore needs all three operations (DeepLoadById, GetById, DeepLoad) to be
            // authorized.
            entity = GetById(id);
            // GetById returns null when its exception was swallowed by the policy, so the deep
            // load is skipped and null is returned.
            if (entity != null)
            {
                DeepLoad(entity, deep, deepLoadType, childTypes
                );
            }
            #endregion		
            return entity;
        }
        /// <summary>
        ///	Deep Loads the <see cref="ResourceType"/> object.
        ///	The current overload defaults to <c>DeepLoadType.IncludeChildren</c> and <see cref="Type">no</see> child Types.
        /// </summary>
		/// <param name="name"></param>
        /// <param name="deep">if true, then descend the object graph and load all the child nodes; otherwise only the node in question and its immediate fields are loaded.</param>
        /// <param name="deepLoadType">Type that determines how to continue the load operation.</param>
        /// <param name="childTypes">An array containing <i>ALL</i> the types to include or exclude from the load operation.</param>
        /// <returns>A <see cref="ResourceType"/> object.</returns>
		/// <remarks>
		/// This method can throw <see cref="EntityNotFoundException"/>.
		/// </remarks>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ResourceType DeepLoadByName(string name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
		    SecurityContext.IsAuthorized("DeepLoadByName");
            bool _transactionOwner_ = ConnectionScope.Current.HasTransaction;
            #region Controller Pattern
            ResourceType entity;
            // GetByName runs its own "GetByName" authorization, and DeepLoad runs "DeepLoad". All
            // three operation names must be authorized for this call to succeed.
            entity = GetByName(name);
            // Null comes back from GetByName when its exception was swallowed, in which case there
            // is nothing to deep load.
            if (entity != null)
            {
                DeepLoad(entity, deep, deepLoadType, childTypes
                );
            }
            #endregion		
            return entity;
        }

		/// <summary>
		/// Deep Loads the <see cref="ResourceType"/> object.
		/// For the deep load overloads without a <c>DeepLoadType</c> parameter, a value of <c>DeepLoadType.IncludeChildren</c> is used.
        /// The current overload defaults to <c>false as the deep value</c>, <c>DeepLoadType.IncludeChildren</c> for the deep load type and <see cref="Type">no</see> child Types.
		/// <list type="table">
		/// <listheader>
		/// <term>DeepLoad Method</term>
		/// <description>Associated Types included in the Load</description>
		/// </listheader>
		/// <item>
		/// <term>DeepLoad(entity)</term>
		/// <description>None. The functional equivalent of calling the Load method, as deep loads require a non-null parameter.</description>
		/// </item>
		/// <item>
		/// <term>DeepLoad(entity, deep)</term>
		/// <description>None.If true, then cascade deep loads. If false, the DeepLoad method degenerates to Load method.</description>
		/// </item>
		/// <item>
		/// <term><![CDATA[DeepLoad(entity, deep, deepLoadType, childTypes)]]></term>
		/// <description><![CDATA[Specified type only. Recursive deep loads are not supported by this signature. Instead call DeepLoad for each instance when needed.]]></description>
		/// </item>
		/// <item>
		/// <term>DeepLoad(entity, deep, deepLoadType, childTypes, innerList)</term>
		/// <description>
		///  All named complex properties and contained objects of their object graph.
		/// If the most-derived type being deep loaded has additional properties on it, a new overload should be created
		/// that passes an appropriate set for innentList, for example: DeepLoad(Entities.ResourceType instance, bool deep, Data.DeepLoadType deepLoadType,  System.Type[] childTypes, IDictionary propertyCollection, params string[] propertyNames).
		/// <para>
		/// Example: DeepLoad(entity, false, DeepLoadType.Exclude, new Type[]{typeof(EntityObject1), typeof(EntityObject2)}, new PropertyIncludeList(), "Prop1", "Prop2");
		/// </para>
		/// <para>
		/// Any reference to a type indicated by the child type parameter(s) will include or exclude the properties specified in the associated 
		/// property nested property set.
		/// </para>
		/// </description>
		/// </item>
		/// </list>
		/// </summary>
		/// <remarks>
		/// <P>This method defaults to IncludeChildren and does not recursively load associated types as a result.
		/// If a different behavior is required, there are properties and overloads available in the EntityObject which will nest themselves for dependendent types. For example, 
		/// Employee emp = new Employee(); emp.DeepLoadType = DeepLoadType.IncludeChildren; emp.DeepLoad(false); would load all dependendent types on Employee, but would not include the children on
		/// those types (i.e. Orders.OrderDetails).</P>
		/// <P>In terms of whether deep is required in the DeepLoad method calls, here are some examples of where it is not required:
		/// Any Find method  signature takes a deep parameter, for example GetAll(bool deep); 
		/// GetByCategoryKey(bool deep, ResourceTypeKey key);  GetPaged(bool deep, string whereClause, string orderBy, int start, int pageLength, out int count);
		/// All GetXbyY or GetByZ do not need a deep parameter, it is internal to the code.
		/// 
		/// Otherwise, set the deep parameter to true and then the rules for include and excluding child types from the deep load are as follows:
		/// <example>
		///  Load - this is the basic load operation. No child types are loaded.
		/// </example>
		/// <example>
		///  DeepLoad <Complete object graph>([bool=false], DeepLoadType.IncludeChildren) 
		///  This loads all children except where specified to exclude 
		///		* DeepLoad(false);
		///		* DeepLoad(true, IncludeChildren,null);
		///		* DeepLoad(true, ExcludeChildren,null);
		/// </example>
		/// <example>
		///  DeepLoad <Inner object graph for specific types> (bool=false, DeepLoadType.IncludeChildren, Type[] {x,y,z}.
		///   This loads all children except where specified to exclude and adds the specified children back in.
		///   Example, DeepLoad(true, IncludeChildren, new Type[1]{typeof(ResourceType)}) will load all children except a ResourceType which is a nested type.
		/// </example>
		/// <example>
		///  DeepLoad <Inner object graph for specific types> (bool=false, DeepLoadType.ExcludeChildren, Type[] {x,y,z}.
		///   This loads no children except where specified to exclude and adds the specified children back in. Alias exists for this DeepLoad option via EntityName.ExcludeProperty(bool), Example, Employee.ExcludeOrders(deep)
		///   
		///   Example, DeepLoad(true, ExcludeChildren, new Type[1]{typeof(ResourceType)}) will load none of the children except the ResourceType which is a nested type of ResourceType.
		/// </example>  
		/// </para>
        /// <P>
        /// If you would like to have EXCLUDE the children types to spcific types. Then use the type system to control the loading.
        /// <example>
        /// entity.DeepLoad(false, DeepLoadType.IncludeChildren, new System.Type[]{typeof(MyEntityChildType)}); and all children will be loaded
        /// on the initial type, but the MyEntityChildType and all dependent types will be excluded vs. included.
        /// </example>
        /// </P>
		/// </remarks>
        /// <exception cref="EntityNotFoundException">Thrown when the row Id proviided in parameter or entity is not present in the datasource.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ResourceType entity)
		{
            // Equivalent to a plain load: deep is false, IncludeChildren is used, and the child
            // type list is empty.
            DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ResourceType entity, bool deep)
		{
            // No child types are named, so with IncludeChildren nothing is excluded from the load.
            DeepLoad(entity, deep, DeepLoadType.IncludeChildren,  System.Type.EmptyTypes);
		}

		
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(ResourceType entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes
        )
		{
		    // Both DeepLoad families check the same "DeepLoad" operation name.
		    SecurityContext.IsAuthorized("DeepLoad");
			#region Deep Load By Value
			TransactionManager transactionManager = null;
			try
			{
            transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
            
            obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
            currentTempDataProvider.ResourceTypeProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
            catch (Exception exception)
			{
                // roll back the transaction as needed
                if (transactionManager != null && transactionManager.IsOpen)
                {
				// The deep load never commits; on failure it rolls back any open transaction,
				// including one the caller owns.
				transactionManager.Rollback();
                }
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
			}
			finally
			{
			}
			#endregion
		}

        /// <summary>
        ///	Deep Loads the <see cref="ResourceType"/> object.
        ///	The current overload defaults to <c>DeepLoadType.IncludeChildren</c> and <see cref="Type">no</see> child Types.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{ResourceType}"/> object to deep load.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<ResourceType> entityCollection)
        {
            // Same defaults as the single-entity overload: not deep, IncludeChildren, and no child
            // types.
            DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }

        /// <summary>
        ///	Deep Loads the <see cref="ResourceType"/> object.
        ///	The current overload defaults to the <c>DeepLoadType.IncludeChildren</c> and <see cref="Type">no</see> child Types.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{ResourceType}"/> object to deep load.</param>
        /// <param name="deep">if true, then descend the object graph and load all the child nodes; otherwise only the node in question and its immediate fields are loaded.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<ResourceType> entityCollection, bool deep)
        {
            DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }

		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public override void DeepLoad(TList<ResourceType> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");
			#region Deep Load By Value Multiple Entities
			TransactionManager transactionManager = null;
			try
			{
            transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
            
            obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
            currentTempDataProvider.ResourceTypeProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
            catch (Exception exception)
			{
            // roll back the transaction as needed
            if (transactionManager != null && transactionManager.IsOpen)
            {
				// Rolls back any open transaction, including one the caller owns.
				transactionManager.Rollback();
            }
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
			}
			finally
			{
			}
			#endregion
		}
		
		#endregion
				
	    #region DeepSave Methods

        /// <summary>
        /// Deep Save the <see cref="ResourceType"/> All Level including Self.
        ///	Default sets DeepSaveType.IncludeChildren, with no child types. This method is used inside the class.
        /// </summary>
        /// <param name="entity">The entity.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(ResourceType entity)
		{
            // Defaults to IncludeChildren with an empty type list, so no child type is excluded.
            return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the <see cref="ResourceType"/> All Level including Self
		/// You can exclude the all children object type or you can exclude
        /// all the Nested Object type.
		/// </summary>
		/// <param name="entity">The entity.</param>
        /// <param name="deepSaveType">Type that determines how to continue the save operation.</param>
        /// <param name="childTypes">Array of <see cref="System.Type">Type</see> objects to exclusively include or exclude.</param>
        /// <remarks>Operation not supported for Views</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(ResourceType entity, DeepSaveType deepSaveType, params Type[] childTypes)
        {
		    SecurityContext.IsAuthorized("DeepSave");
            if (!entity.IsValid)
            {
                // Unlike the other validation failures in this class, no error text is passed
                // here, so the exception does not carry entity.Error.
                throw new EntityNotValidException(entity, "DeepSave");
            }
            bool output = false;
			#region Deep Save
			TransactionManager transactionManager = null;
			try
			{
            // Read before ValidateOrCreateTransaction so it reflects whether a caller already held
            // a transaction when this method was entered.
            bool transactionOwner = ConnectionScope.Current.HasTransaction;            
            transactionManager = ConnectionScope.ValidateOrCreateTransaction();
            
            obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
			output = currentTempDataProvider.ResourceTypeProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
			// Commit only when this method opened the transaction. Inside an outer transaction the
			// deep save stays pending until the outer owner commits.
			if((transactionManager != null) && !transactionOwner && transactionManager.IsOpen)
			{
			transactionManager.Commit();
			}
			}
            catch (Exception exception)
			{
            // roll back the transaction as needed
            if (transactionManager != null && transactionManager.IsOpen)
            {
				// The rollback ignores ownership, so a caller's outer transaction is rolled back
				// as well when the deep save fails.
				transactionManager.Rollback();
            }
                // When the exception is swallowed, output stays false and that value is returned.
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
			}
			finally
			{
			}
			#endregion
			return output; 
		}
		
		/// <summary>
		/// Deep Save the collection of <see cref="TList{ResourceType}"/> All Level including Self.
		/// Default sets DeepSaveType.IncludeChildren, with no child types. This method is used inside the class.
		/// </summary>
		/// <param name="entityCollection">The collection to be deep saved.</param>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<ResourceType> entityCollection)
		{
            // Defaults to IncludeChildren with an empty type list, so no child type is excluded.
            return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
        /// <summary>
        /// Deep Save the collection of <see cref="TList{ResourceType}"/> All Level including Self.
        /// You can exclude the all children object type or you can exclude all the Nested Object type.
        /// Default sets <c>DeepSaveType.IncludeChildren</c>, with no child types.
        /// </summary>
        /// <param name="entityCollection">The collection to be deep saved.</param>
        /// <param name="deepSaveType">Type that determines how to continue the save operation.</param>
        /// <param name="childTypes">Array of <see cref="System.Type">Type</see> objects to exclusively include or exclude.</param>
        /// <remarks>Operation not supported for Views</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(TList<ResourceType> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
        {
		    SecurityContext.IsAuthorized("DeepSave");
            if (!entityCollection.IsValid)
            {
                // Validation covers the whole collection before any transaction is opened. The
                // exception carries no error text.
                throw new EntityNotValidException(entityCollection, "DeepSave");
            }
			#region Deep Save Collection
			TransactionManager transactionManager = null;
			bool output = false;
			try
			{
			    
            bool transactionOwner = ConnectionScope.Current.HasTransaction;            
            transactionManager = ConnectionScope.ValidateOrCreateTransaction();
            
            obtenia.Data.Bases.NetTiersProvider currentTempDataProvider = ConnectionScope.Current.DataProvider;
			output = currentTempDataProvider.ResourceTypeProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
			// Commit only when this method opened the transaction; otherwise the outer owner
			// decides when to commit.
			if((transactionManager != null) && !transactionOwner && transactionManager.IsOpen)
			{
			transactionManager.Commit();
			}
			}
            catch (Exception exception)
			{
            // roll back the transaction as needed
            if (transactionManager != null && transactionManager.IsOpen)
            {
				transactionManager.Rollback();
            }
                if (DomainUtil.HandleException(exception, layerExceptionPolicy))
                    throw;
			}
			finally
			{
			}
			#endregion
			
			// This is false when the exception was swallowed, and otherwise holds whatever the
			// provider returned.
			return output;
		}
		#endregion
	}
	
} // end namespace
