#region Using Directives
using System;
using System.ComponentModel;
using System.Data;

using obtenia;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;

#endregion

namespace obtenia
{
	///<summary>
	///The abstract class for the Business Logic Layer for Category objects.
	///</summary>	
	[CLSCompliant(true)]
	[DataObject()]		
	public class CategoryServiceBase : ServiceBase<Category, CategoryKey>
	{	
	
	/// <summary>
	/// Creates a new <see cref="CategoryServiceBase"/> instance.
	/// </summary>
	public CategoryServiceBase(){}
	/// <summary>
	/// Creates a new instance initialized with the specified values.
	/// </summary>
	/// <param name="id">Id</param>
	/// <param name="idLabel">IdLabel</param>
	/// <param name="parentId">ParentId</param>
	public static Category CreateCategory(System.Int32 id,System.Int32 idLabel,System.Int32? parentId)
	{
		// Only builds the object in memory; nothing is written until Insert or Save is called.
		Category entity = new Category();
		entity.Id=id;
		entity.IdLabel=idLabel;
		entity.ParentId=parentId;
		return entity;
	}

	/// <summary>
	/// One instance is shared by every service instance and thread, because the field is static.
	/// </summary>
	static SecurityContext<Category> securityContext = new SecurityContext<Category>();
	/// <summary>
	/// Gets the security context to use, to do role-based security.
	/// </summary>
	public static SecurityContext<Category> SecurityContext
	{
		get {return securityContext;}
	}

	#region Exception and Data Policy handling

	///<summary>
	/// Method is used to specify which ExceptionPolicy refer to when handling an exception
	///</summary>
	static readonly string layerExceptionPolicy  = "NoneExceptionPolicy";
	
	/// <summary>
	/// Method is used to specify if default transaction should be used
	/// </summary>
	static readonly bool noTranByDefault  = false;
	
	/// <summary>
	/// The maximum number of records returned when no page length is given
	/// </summary>
	static readonly int defaultMaxRecords = 10000;
	
	/// <summary>
	/// Gets a value indicating whether default transaction should be used
	/// </summary>
	/// <value>
	///		<c>true</c> if default transaction should be used; otherwise, <c>false</c>.
	/// </value>
	public static bool NoTranByDefault
	{
		get {return noTranByDefault;}			
	}
	
	#endregion
	
	#region Find By Methods for FKm

	#region GetByParentId
	
	/// <summary>
	/// Gets a TList&lt;Category&gt; class.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual TList<Category> GetByParentId(System.Int32? parentId)
	{
		// Placeholder for the out parameter; the total it receives is discarded.
		int count = -1;
		// Without a page length the query is capped at defaultMaxRecords rows, starting at row 0;
		// for example, 12000 matching rows yield 10000 entities, while the count reports 12000.
		return GetByParentId(parentId, 0, defaultMaxRecords,out count);
	}
	
	/// <summary>
	/// Gets a TList&lt;Category&gt; class.
	/// </summary>
	/// <param name="parentId">The identifier to match.</param>
	/// <param name="start">The record to start retrieval from.</param>
	/// <param name="pageLength">The number of records to retrieve.</param>
	/// <param name="totalCount">Returns the total amount of records found after query execution.</param>
	/// <returns>A TList&lt;Category&gt; class.</returns>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual TList<Category> GetByParentId(System.Int32? parentId, int start, int pageLength, out int totalCount)
	{
		// Checked before any connection or transaction is touched, so an unauthorized caller never
		// reaches the provider.
		SecurityContext.IsAuthorized(@"GetByParentId");

		TList<Category> entityList = null;
		// Stays -1 if the provider call throws and the policy swallows the error, which tells
		// callers that no count was obtained.
		totalCount = -1;
		TransactionManager transactionManager = null;

		try
		{
		
			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		
			// The provider result is wrapped in a new TList rather than returned directly.
			entityList = new TList<Category>(ConnectionScope.Current.DataProvider.CategoryProvider.GetByParentId(transactionManager, parentId, start, pageLength, out totalCount));

		}
		catch(Exception exce)
		{
			// When the exception policy does not ask for a rethrow, execution falls through and
			// the method returns null, so callers must handle a null list as well as an empty one.
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}

		return entityList;
	}
		
	#endregion
	
	#region GetByIdLabel
	
	/// <summary>
	/// Gets a TList&lt;Category&gt; class.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual TList<Category> GetByIdLabel(System.Int32 idLabel)
	{
		int count = -1;
		return GetByIdLabel(idLabel, 0, defaultMaxRecords,out count);
	}
	
	/// <summary>
	/// Gets a TList&lt;Category&gt; class.
	/// </summary>
	/// <param name="idLabel">The identifier to match.</param>
	/// <param name="start">The record to start retrieval from.</param>
	/// <param name="pageLength">The number of records to retrieve.</param>
	/// <param name="totalCount">Returns the total amount of records found after query execution.</param>
	/// <returns>A TList&lt;Category&gt; class.</returns>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual TList<Category> GetByIdLabel(System.Int32 idLabel, int start, int pageLength, out int totalCount)
	{
		SecurityContext.IsAuthorized(@"GetByIdLabel");

		TList<Category> entityList = null;
		totalCount = -1;
		TransactionManager transactionManager = null;

		try
		{
		
			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		
			entityList = new TList<Category>(ConnectionScope.Current.DataProvider.CategoryProvider.GetByIdLabel(transactionManager, idLabel, start, pageLength, out totalCount));

		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}

		return entityList;
	}
		
	#endregion
	
	#endregion
	
	#region Find By Methods for PK
	
	#region GetById - Get Method
	
	/// <summary>
	/// Gets an instance of the <see cref="Category"/> object.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public override Category Get(CategoryKey key)
	{
		// Only the Id part of the key is used.
		return GetById(key.Id);
	}	
	#endregion	
	
	#region GetById
	/// <summary>
	/// Gets an instance of the <see cref="Category"/> class.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual Category GetById(System.Int32 id)
	{
		int count = -1;
		// A single entity is returned, so the paging arguments only pass through to the provider.
		return GetById(id, 0, defaultMaxRecords, out count);
	}
	
	/// <summary>
	/// Gets an instance of the <see cref="Category"/> class.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual Category GetById(System.Int32 id, int start, int pageLength, out int totalCount)
	{
		SecurityContext.IsAuthorized("GetById");

		totalCount = -1;
		Category entity = null;

		TransactionManager transactionManager = null;

		// get entity from database
		try
		{

			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

			// Returns null from the provider when no row matches, as well as when an error is
			// swallowed by the policy.
			entity = ConnectionScope.Current.DataProvider.CategoryProvider.GetById(transactionManager, id, start, pageLength, out totalCount);

		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}
		return entity;
	}
	#endregion
	
	#endregion

	#region GetAll
	/// <summary>
	/// Gets all <see cref="Category"/> objects.
	/// </summary>
	public override TList<Category> GetAll()
	{
		int count = -1;
		return GetAll(0, defaultMaxRecords, out count);
	}
	
	/// <summary>
	/// Gets all Category objects.
	/// </summary>
	/// <param name="start">The record to start retrieval from.</param>
	/// <param name="pageLength">The number of records to retrieve.</param>
	/// <param name="totalCount">Returns the total amount of records found after query execution.</param>
	/// <returns>A list of <see cref="Category"/> objects.</returns>
	public virtual TList<Category> GetAll(int start, int pageLength, out int totalCount)
	{
		SecurityContext.IsAuthorized("GetAll");

		TList<Category> entityList = null;
		totalCount = -1;
		TransactionManager transactionManager = null;

		try
		{

			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
			entityList = ConnectionScope.Current.DataProvider.CategoryProvider.GetAll(transactionManager, start, pageLength, out totalCount);

		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}

		return entityList;
	}
	#endregion
	
	#region GetPaged
	/// <summary>
	/// Gets all <see cref="Category"/> objects.
	/// </summary>
	/// <returns>A list of <see cref="Category"/> objects.</returns>
	public virtual TList<Category> GetPaged(out int totalCount)
	{
		// Passing null for the filter and the sort order asks the provider for every row in its
		// default order, within the defaultMaxRecords cap.
		return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);		
	}
	
	/// <summary>
	/// Gets a page of <see cref="Category"/> objects.
	/// </summary>
	/// <returns>A list of <see cref="Category"/> objects.</returns>
	public virtual TList<Category> GetPaged(int start, int pageLength, out int totalCount)
	{
		return GetPaged(null, null, start, pageLength, out totalCount);
	}
	
	/// <summary>
	/// Gets a page of <see cref="Category"/> objects.
	/// </summary>
	/// <param name="whereClause">The filter that the resultset must adhere to.</param>
	/// <param name="orderBy">The sortorder.</param>
	/// <param name="start">The record to start retrieval from.</param>
	/// <param name="pageLength">The number of records to retrieve.</param>
	/// <param name="totalCount">Returns the total amount of records found after query execution.</param>
	/// <returns>A list of <see cref="Category"/> objects.</returns>
	public override TList<Category> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
	{
		SecurityContext.IsAuthorized("GetPaged");

		TList<Category> entityList = null;
		totalCount = -1;
		TransactionManager transactionManager = null;

		try
		{
		
			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

			// The where clause and order by strings go to the provider unchanged.
			entityList = ConnectionScope.Current.DataProvider.CategoryProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}

		return entityList;		
	}
	
	
	/// <summary>
	/// Gets the total items count from a query without returning any results
	/// </summary>
	/// <param name="whereClause">The filter that the resultset must adhere to.</param>
	/// <param name="totalCount">Returns the total amount of records found after query execution.</param>
	public int GetTotalItems(string whereClause, out int totalCount)
	{
		// We still have to invoke GetPaged due to the way the security context is running
		GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			
		// Now return it!
		return totalCount;
	}
		
	#endregion
	
	#region Find

	///<summary>
	/// Returns a TList&lt;T&gt; filtered by the parameters provided.
	///</summary>
	///<param name="whereClause">The filter that the resultset must adhere to.</param>
	///<returns>A TList&lt;&gt; instance of the entities with all columns populated.</returns>
	public virtual TList<Category> Find(string whereClause)
	{
		int count = -1;		
		return Find(whereClause, 0, defaultMaxRecords, out count);
	}
	
	///<summary>
	/// Returns a TList&lt;T&gt; filtered by the parameters provided.
	///</summary>
	///<param name="whereClause">The filter that the resultset must adhere to.</param>
	///<param name="start"></param>
	/// <param name="pageLength"></param>
	/// <param name="totalCount"></param>
	///<returns>A TList&lt;&gt; instance of the entities with all columns populated.</returns>
	public override TList<Category> Find(string whereClause, int start, int pageLength, out int totalCount)
	{
		SecurityContext.IsAuthorized(@"Find");
		TList<Category> entityList = null;
		totalCount = -1;
		TransactionManager transactionManager = null;

		try
		{
			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
			entityList = ConnectionScope.Current.DataProvider.CategoryProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);

		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;

			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}

		return entityList;

	}
	
	///<summary>
	/// Returns a TList&lt;T&gt; filtered by the parameters provided.
	///</summary>
	///<param name="parameters">An IFilterParameterCollection object for sql parameters</param>
	///<returns>A TList&lt;&gt; instance of the entities with all columns populated.</returns>
	public virtual TList<Category> Find(IFilterParameterCollection parameters)
	{
		return Find(parameters, (string)null);
	}
	
	///<summary>
	/// Returns a TList&lt;T&gt; filtered by the parameters provided.
	///</summary>
	///<param name="parameters">An IFilterParameterCollection object for sql parameters</param>
	///<param name="orderBy">An Expression of Orderbys.</param>
	///<returns>A TList&lt;T&gt; instance of the entities with all columns populated.</returns>
	public virtual TList<Category> Find(IFilterParameterCollection parameters, string orderBy)
	{
		// Starts at 0 rather than -1, unlike the other wrappers, but the value is overwritten by
		// the out parameter either way.
		int count = 0;
		return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
	}
	
	///<summary>
	/// Returns a TList&lt;T&gt; filtered by the parameters provided.
	///</summary>
	///<param name="parameters">An IFilterParameterCollection object for sql parameters</param>
	///<param name="orderBy">An Expression of Orderbys.</param>
	///<param name="start"></param>
	/// <param name="pageLength"></param>
	/// <param name="count"></param>
	///<returns>A TList&lt;T&gt; instance of the entities with all columns populated.</returns>
	public virtual TList<Category> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
	{
		SecurityContext.IsAuthorized(@"Find");
		TransactionManager transactionManager = null;

		TList<Category> entityList = null;
		count = -1;

		try
		{
		
			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
			entityList = ConnectionScope.Current.DataProvider.CategoryProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);

			// The list is returned inside the try block, and again in the catch block when the
			// policy suppresses the error.
			return entityList;
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;

			// Reached only when the exception policy asks for no rethrow, and the list is then
			// still null.
			return entityList;
			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}
		
	}
	#endregion
	
	#region Insert

	/// <summary>
	/// Persists all pending changes to the data source. 
	/// </summary>
	/// <remarks>
	/// If the user has called the sub BeginTransactionWithSetting(IsolationLevel) earlier, then changes should be 
	/// persisted as part of a transacted unit of work. 
	/// </remarks>
	[DataObjectMethod(DataObjectMethodType.Insert)]
	public override bool Insert(Category entity)
	{
		// Authorization comes before validation, so an unauthorized caller gets a security failure
		// even with an invalid entity.
		SecurityContext.IsAuthorized("Insert");

		// insure all required fields are set in entity
		if (!entity.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entity, "Insert", entity.Error);

		TransactionManager transactionManager = null;

		bool success = false;

		try
		{
			// Captured before any transaction is created, so it records whether the caller owns
			// the transaction.
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;
		
			transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
			success = ConnectionScope.Current.DataProvider.CategoryProvider.Insert(transactionManager, entity);
			// The flag is read before ValidateOrCreateTransaction so this call commits only a
			// transaction it opened itself; when the caller already had one in the scope,
			// committing stays with the caller.
			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			// Rollback runs whenever the transaction is still open, including one the caller
			// began, so a failure here also undoes the caller's earlier work in that transaction.
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		// False both when the provider reports no insert and when an error was swallowed by the
		// policy.
		return success;
		
	}
	
	/// <summary>
	/// Persists all pending changes to the data source. 
	/// </summary>
	/// <remarks>
	/// If the user has called the sub BeginTransactionWithSetting(IsolationLevel) earlier, then changes should be 
	/// persisted as part of a transacted unit of work. 
	/// </remarks>
	[DataObjectMethod(DataObjectMethodType.Insert)]
	public virtual TList<Category> Insert(TList<Category> entityCollection)
	{
		// IsValid covers the whole collection; one invalid item rejects the batch before any row
		// is written.
		SecurityContext.IsAuthorized("Insert");

		// check for dirty items in the collection and ensure they are all valid
		if (!entityCollection.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));

		TransactionManager transactionManager = null;
		
		try
		{
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;

			transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
			// The provider's result is ignored; the same collection instance the caller passed in
			// is returned.
			ConnectionScope.Current.DataProvider.CategoryProvider.Insert(transactionManager, entityCollection);

			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;

			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		// Returned even after a swallowed failure, so callers cannot tell success from a return
		// value here.
		return entityCollection;
	}
	#endregion

	#region Update

	/// <summary>
	/// Returns true if Successful
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Update)]
	public override bool Update(Category entity)           
	{
		SecurityContext.IsAuthorized("Update");

		// insure all required fields are set in entity
		if (!entity.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entity, "Update", entity.Error);
		
		TransactionManager transactionManager = null;

		bool success = false;

		try
		{
			// Captured first so that only a transaction opened by this call is committed.
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;

			transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
			success = ConnectionScope.Current.DataProvider.CategoryProvider.Update(transactionManager, entity);
			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		// False when the provider reports no change or when the policy swallowed an error.
		return success;
	}

	/// <summary>
	/// Persists all pending changes to the data source. 
	/// </summary>
	/// <remarks>
	/// If the user has called the sub BeginTransactionWithSetting(IsolationLevel) earlier, then changes should be 
	/// persisted as part of a transacted unit of work. 
	/// </remarks>
	[DataObjectMethod(DataObjectMethodType.Update)]
	public virtual TList<Category> Update(TList<Category> entityCollection)
	{
		SecurityContext.IsAuthorized("Update");

		// check for dirty items in the collection and ensure they are all valid
		if (!entityCollection.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

		TransactionManager transactionManager = null;
		
		try
		{
			// Same ownership rule as Insert: commit only when no transaction existed before the
			// call.
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;

			transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
			ConnectionScope.Current.DataProvider.CategoryProvider.Update(transactionManager, entityCollection);

			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;

			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		return entityCollection;
	}
	#endregion

	#region Save
	
	///<summary>
	///Saves pending changes made to the <see cref="Category"/> object.
	///</summary>
	[DataObjectMethod(DataObjectMethodType.Update)]
	public override Category Save(Category entity)
	{
		SecurityContext.IsAuthorized("Save");

		// insure all required fields are set in entity
		if (!entity.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entity, "Save", entity.Error);

		TransactionManager transactionManager = null;

		try
		{
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;

			transactionManager = ConnectionScope.ValidateOrCreateTransaction();

			// The same entity instance is saved and returned, so any changes the provider makes to
			// it are visible to the caller.
			ConnectionScope.Current.DataProvider.CategoryProvider.Save(transactionManager, entity);

			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;

			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		// Returned whether or not the save succeeded, when the policy suppresses the exception.
		return entity;
	}
	
	///<summary>
	///Saves pending changes made to the <see cref="Category"/> objects in the collection.
	///</summary>
	[DataObjectMethod(DataObjectMethodType.Update)]
	public virtual TList<Category> Save(TList<Category> entityCollection)
	{
		SecurityContext.IsAuthorized("Save");

		// check for dirty items in the collection and ensure they are all valid
		if (!entityCollection.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

		TransactionManager transactionManager = null;
		
		try
		{
			// The commit below applies only when this call created the transaction.
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;
		
			transactionManager = ConnectionScope.ValidateOrCreateTransaction();

			ConnectionScope.Current.DataProvider.CategoryProvider.Save(transactionManager, entityCollection);

			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;

			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		return entityCollection;
	}
	
	#endregion

	#region Delete
	
	/// <summary>
	/// Deletes a row in the datasource. This method will check the website/user permission for this method
	/// </summary>
	/// <param name="entity">The <see cref='Category'/> object instance to delete.</param>
	[DataObjectMethod(DataObjectMethodType.Delete)]
	public override bool Delete(Category entity)
	{
		// A valid entity is required even for deletion, so an entity with missing required fields
		// cannot be deleted through this overload.
		SecurityContext.IsAuthorized("Delete");

		// insure all required fields are set in entity
		if (!entity.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entity, "Delete", entity.Error);

		TransactionManager transactionManager = null;

		bool success = false;

		try
		{
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;

			transactionManager = ConnectionScope.ValidateOrCreateTransaction();
		
			// The commit below runs only when the transaction was created here and is still open.
			success = ConnectionScope.Current.DataProvider.CategoryProvider.Delete(transactionManager, entity);
			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		return success;
	}

	/// <summary>
	/// Deletes a set of Category objects. This method will check the website/user permission for this method
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Delete)]
	public virtual TList<Category> Delete(TList<Category> entityCollection)
	{
		SecurityContext.IsAuthorized("Delete");

		// The whole collection must be valid before any row is deleted.
		if (!entityCollection.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

		TransactionManager transactionManager = null;
		
		try
		{
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;

			transactionManager = ConnectionScope.ValidateOrCreateTransaction();

			ConnectionScope.Current.DataProvider.CategoryProvider.Delete(transactionManager, entityCollection);

			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;

			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		return entityCollection;
	}

	/// <summary>
	/// Deletes the row identified by the given key. This method will check the website/user permission for this method
	/// </summary>
	/// <param name="key">The key of the row to delete.</param>
	public bool Delete(CategoryKey key)
	{
		// Routes through the id overload, so the same "Delete" permission check applies.
		return Delete(key.Id);
	}

	/// <summary>
	/// Deletes the row with the given id. This method will check the website/user permission for this method
	/// </summary>
	/// <param name="id">Id</param>
	[DataObjectMethod(DataObjectMethodType.Delete)]
	public virtual bool Delete(System.Int32 id)
	{
		// No entity validation here, so a row can be deleted by id alone.
		SecurityContext.IsAuthorized("Delete");

		bool success = false;

		TransactionManager transactionManager = null;

		try
		{
			bool isOfficialTran = ConnectionScope.Current.HasTransaction;

			transactionManager = ConnectionScope.ValidateOrCreateTransaction();
		
			// False when no row was removed, or when an error was swallowed.
			success = ConnectionScope.Current.DataProvider.CategoryProvider.Delete(transactionManager, id);
			if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
				transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		return success;
	}

	#endregion

	#region GetByIdResourceFromResourcePerCategory

	/// <summary>
	/// Returns a typed collection of Category objects.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]			
	public virtual TList<Category> GetByIdResourceFromResourcePerCategory(System.Int32 idResource)
	{
		int count = -1;
		return GetByIdResourceFromResourcePerCategory(idResource, 0, defaultMaxRecords, out count);		
	}
	
	/// <summary>
	/// Returns a typed collection of Category objects.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]			
	public virtual TList<Category> GetByIdResourceFromResourcePerCategory(System.Int32 idResource, int start, int pageLength, out int totalCount)
	{
		// This lookup needs its own permission name, separate from the other Get methods.
		SecurityContext.IsAuthorized("GetByIdResourceFromResourcePerCategory");

		TList<Category> entityList = null;
		TransactionManager transactionManager = null;
		// retrieves data	
		totalCount = -1;

		try
		{
		
			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		
			// Returns the categories linked to the resource through ResourcePerCategory, paged by
			// start and pageLength.
			entityList = ConnectionScope.Current.DataProvider.CategoryProvider.GetByIdResourceFromResourcePerCategory(transactionManager, idResource, start, pageLength, out totalCount);

		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}

		return entityList;
	}
		
	#endregion
	
	#region DeepLoad
	
	/// <summary>
	/// Deep Loads the <see cref="Category"/> object.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual Category DeepLoadById(System.Int32 id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
	{
		// GetById below runs its own "GetById" check, and DeepLoad its "DeepLoad" check, so the
		// caller needs all three permissions.
		SecurityContext.IsAuthorized("DeepLoadById");
		Category entity = null;

		bool isOfficialTran = ConnectionScope.Current.HasTransaction;
		
		// get entity from database
		entity = GetById(id);

		// DeepLoad is skipped when no row matches, and the method then returns null.
		if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);

		return entity;
	}
	
    /// <summary>
	/// Deep Loads the <see cref="Category"/> object.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
    public virtual void DeepLoad(Category entity)
    {
        // Shallow load including children, with no child type filter, because EmptyTypes is
        // passed.
        DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
    }
	
	/// <summary>
	/// Deep Loads the <see cref="Category"/> object.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual void DeepLoad(Category entity, bool deep)
	{
		DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
	}
	
	/// <summary>
	/// Deep Loads the <see cref="Category"/> object.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
	public virtual void DeepLoad(Category entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
	{
		// The entity is filled in place; nothing is returned, so a swallowed error leaves it
		// partly loaded.
		SecurityContext.IsAuthorized("DeepLoad");

		TransactionManager transactionManager = null;

		try
		{
			// No commit follows in the load methods; a transaction created here is not committed
			// by this method.
			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

			// pass it through to the dataservice.			
			ConnectionScope.Current.DataProvider.CategoryProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);		

		}
		catch(Exception exce)
		{
			
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing. 
		}
	}
    /// <summary>
	/// Deep Loads the <see cref="Category"/> object.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
    public virtual void DeepLoad(TList<Category> entityCollection)
    {
        DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
    }
    
	/// <summary>
	/// Deep Loads the <see cref="Category"/> object.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select)]
    public virtual void DeepLoad(TList<Category> entityCollection, bool deep)
    {
        DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
    }
    
	/// <summary>
	/// Deep Loads the <see cref="Category"/> collection.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select, false)]
	public override void DeepLoad(TList<Category> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
	{
        // Ensure the child operation is allowed
        SecurityContext.IsAuthorized("DeepLoad");
        
		TransactionManager transactionManager = null;		

		try
		{
			// The collection is filled in place by the provider.
			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

			// pass it through to the dataservice.
			ConnectionScope.Current.DataProvider.CategoryProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);		

			
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;

			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}
	}
	#endregion


	#region DeepSave Methods

	/// <summary>
	/// Deep Save the entire object graph of the Category object.
	/// </summary>
	/// <param name="entity">Category instance</param>
	[DataObjectMethod(DataObjectMethodType.Update)]       
    public override bool DeepSave(Category entity)
    {
		// Saves with IncludeChildren and an empty child type list.
		return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
    }
    
	/// <summary>
	/// Deep Save the entire object graph of the Category object.
	/// </summary>
	/// <param name="entity">Category instance</param>
	/// <param name="deepSaveType">CascadeSaveType Flag that determine if the Save should be Shallow or Deep</param>
	/// <param name="childTypes">System.Type Array that contains the Child Type that need to be saved, Leave this parameter null if you want to save all Composite property</param>
	[DataObjectMethod(DataObjectMethodType.Update)]        
	public override bool DeepSave(Category entity, DeepSaveType deepSaveType, params Type[] childTypes)
	{
		// Ensure the save operation is allowed
		SecurityContext.IsAuthorized("DeepSave");
		
		// make sure required fields are filled.
		if (!entity.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entity, "DeepSave");
		
		TransactionManager transactionManager = null;
		bool success = false;

		
		try
		{
		    // Read before the transaction is created, so the commit below happens only for a
		    // transaction this call owns.
		    bool isOfficialTran = ConnectionScope.Current.HasTransaction;
		    transactionManager = ConnectionScope.ValidateOrCreateTransaction();
		    
		    // The whole graph is saved in one transaction, so a failure partway rolls back the
		    // parts already written.
		    success = ConnectionScope.Current.DataProvider.CategoryProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
            if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
                transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		// False when the provider reports failure or when an error was swallowed by the policy.
		return success;
	}
	
	/// <summary>
	/// Deep Save the entire object graph of the Category object.
	/// </summary>
	/// <param name="entityCollection">TList<Category> instance</param>
	[DataObjectMethod(DataObjectMethodType.Update)]
    public virtual bool DeepSave(TList<Category> entityCollection)
    {
		return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
    }
    
	/// <summary>
	/// Deep Save the entire object graph of the Category object.
	/// </summary>
	/// <param name="entityCollection">TList<Category> instance</param>
	/// <param name="deepSaveType">CascadeSaveType Flag that determine if the Save should be Shallow or Deep</param>
	/// <param name="childTypes">System.Type Array that contains the Child Type that need to be saved, Leave this parameter null if you want to save all Composite property</param>
    [DataObjectMethod(DataObjectMethodType.Update)]
    public override bool DeepSave(TList<Category> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
	{
		// Ensure the save operation is allowed
		SecurityContext.IsAuthorized("DeepSave");
		
		// make sure required fields are filled.
		if (!entityCollection.IsValid)
			throw new obtenia.Entities.EntityNotValidException(entityCollection, "DeepSave");
		
		TransactionManager transactionManager = null;

		bool success = false;

		try
		{
		// Read before the transaction is created so that a caller's transaction is left for the
		// caller to commit.
		bool isOfficialTran = ConnectionScope.Current.HasTransaction;
		
		    transactionManager = ConnectionScope.ValidateOrCreateTransaction();
		    
		    // Every item in the collection and its graph share the same transaction.
		    success = ConnectionScope.Current.DataProvider.CategoryProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
            if (!isOfficialTran && transactionManager != null && transactionManager.IsOpen)
                transactionManager.Commit();
		}
		catch(Exception exce)
		{
			if (transactionManager != null)
				if (transactionManager.IsOpen)
					transactionManager.Rollback();
			
			//  fire event for logging and bubble up
			if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				throw;
			
			// rethrow is only reached when the exception policy handling allows no rethrowing.
		}

		return success;
	}
	
	#endregion
	}
}
