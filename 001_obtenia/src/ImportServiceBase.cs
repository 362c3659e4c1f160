#region Using Directives
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;

using obtenia;
using obtenia.Data;
using obtenia.Entities;
#endregion 

namespace obtenia
{
	/// <summary>
	/// This type contains methods to insert, select, truncate, update, delete on the <c>Import</c> entity.
	/// </summary>
	[System.CLSCompliant(true)]
	[DataObject]
	public class ImportServiceBase : ServiceBase<Import, ImportKey>
	{
		#region Constructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public ImportServiceBase()
		{
		}

		#endregion Constructors
		
		/// <summary>
		/// Create a <see cref="obtenia.Entities.Import"/> Object.
		/// </summary>
		public static Import CreateImport(int catid, Nullable<int> resourcetype, string value, string title, string language, Nullable<int> idLabel)
		{
			Import _import = new Import();
			_import.Catid = catid;
			_import.Resourcetype = resourcetype;
			_import.Value = value;
			_import.Title = title;
			_import.Language = language;
			_import.IdLabel = idLabel;
			return _import;
		}
		
		/// <summary>
		/// Gets the security context of the <c>Import</c> entity.
		/// </summary>
		public static SecurityContext<obtenia.Entities.Import> SecurityContext
		{
			get { return securityContext; }
		}

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its <see cref="ImportKey"/> primary key.
		/// </summary>
		/// <param name="key"><see cref="ImportKey"/> primary key.</param>
		/// <returns>A <see cref="obtenia.Entities.Import"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override Import Get(ImportKey key)
		{
		    // The composite key carries only IdRow, so a key lookup is the same as an IdRow lookup
		    // and goes through the same security check.
		    return GetByIdRow(key.IdRow);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its <c>IdRow</c> value.
		/// </summary>
		/// <param name="idRow"></param>
		/// <returns>A <see cref="obtenia.Entities.Import"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Import GetByIdRow(int idRow)
		{
			// The count is thrown away. The lookup reads from row 0 with a page of
			// defaultMaxRecords (10000).
			int count = -1;
			return GetByIdRow(idRow, 0, obtenia.ImportServiceBase.defaultMaxRecords, out count);
		}
			
		/// <summary>
		/// 	Gets a row from the DataSource based on its <c>IdRow</c> value.
		///		Returns the <see cref="Import"/> if found, otherwise null
		/// </summary>
		/// <param name="idRow"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out, number of all items matching the filtering without paging</param>
		/// <returns>A <see cref="obtenia.Entities.Import"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Import GetByIdRow(int idRow, int start, int pageLength, out int totalCount)
		{
			// Every public entry point asks the security context first, before any connection or
			// transaction is touched, so the check runs even when the call later fails.
			SecurityContext.IsAuthorized("GetByIdRow");

			// The out value is set to -1 before the try so that it is always assigned, even when
			// the exception policy swallows a failure; -1 therefore means the count is unknown.
			totalCount = -1;
			Import _import = null;
			TransactionManager transactionManager = null;
			try
			{
				// Reads pass noTranByDefault (false) to ValidateOrCreateTransaction, unlike the
				// writes, which use the overload without an argument. Keep this difference when
				// adding new read methods.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                _import = ConnectionScope.Current.DataProvider.ImportProvider.GetByIdRow(transactionManager, idRow, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// Roll back only a manager that exists and is still open; a failure inside
				// ValidateOrCreateTransaction leaves it null.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// When the policy returns true the original exception is rethrown with its stack.
				// Otherwise it is swallowed, and the method returns null with totalCount still -1,
				// so callers must handle a null result.
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return _import;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Catid</c> value.
		/// </summary>
		/// <param name="catid"></param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> GetByCatid(int catid)
		{
			int count = -1;
			// Overloads without paging read from row 0 and return at most defaultMaxRecords
			// (10000) rows. With 25000 matching rows, only the first 10000 come back and the count
			// is lost.
			return GetByCatid(catid, 0, obtenia.ImportServiceBase.defaultMaxRecords, out count);
		}
			
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Catid</c> value.
		/// </summary>
		/// <param name="catid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out, number of all items matching the filtering without paging</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> GetByCatid(int catid, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByCatid");

			// Assigned before the try so the out parameter is set even if the failure is
			// swallowed.
			totalCount = -1;
			TList<Import> _import = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // start and pageLength go to the provider unchanged; no range check is done here.
                _import = ConnectionScope.Current.DataProvider.ImportProvider.GetByCatid(transactionManager, catid, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// Only an open manager is rolled back; a null manager means the failure came
				// before one was obtained.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// If the exception is swallowed, null is returned and totalCount stays -1.
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return _import;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Language</c> value.
		/// </summary>
		/// <param name="language"></param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> GetByLanguage(string language)
		{
			int count = -1;
			// At most 10000 rows, starting at row 0; use the paged overload for larger sets.
			return GetByLanguage(language, 0, obtenia.ImportServiceBase.defaultMaxRecords, out count);
		}
			
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Language</c> value.
		/// </summary>
		/// <param name="language"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out, number of all items matching the filtering without paging</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> GetByLanguage(string language, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByLanguage");

			// -1 stays in place when the provider call does not complete.
			totalCount = -1;
			TList<Import> _import = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // language is passed through as given; this layer gives null no special meaning.
                _import = ConnectionScope.Current.DataProvider.ImportProvider.GetByLanguage(transactionManager, language, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// The policy decides between rethrowing and returning null.
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return _import;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Resourcetype</c> value.
		/// </summary>
		/// <param name="resourcetype"></param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> GetByResourcetype(Nullable<int> resourcetype)
		{
			int count = -1;
			// A null resourcetype is passed on as it is; how the provider matches it is up to the
			// provider.
			return GetByResourcetype(resourcetype, 0, obtenia.ImportServiceBase.defaultMaxRecords, out count);
		}
			
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Resourcetype</c> value.
		/// </summary>
		/// <param name="resourcetype"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out, number of all items matching the filtering without paging</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> GetByResourcetype(Nullable<int> resourcetype, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByResourcetype");

			// -1 means the total could not be read.
			totalCount = -1;
			TList<Import> _import = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                _import = ConnectionScope.Current.DataProvider.ImportProvider.GetByResourcetype(transactionManager, resourcetype, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return _import;
		}
		
		#endregion Get By Index Functions
		
		#region GetAll

		/// <summary>
		///		Returns all rows from the DataSource.
		/// </summary>
		/// <returns>A <see cref="TList&lt;Import&gt;"/> instance.</returns>
		public override TList<Import> GetAll()
		{
			int count = -1;
			// Even "all" is capped at defaultMaxRecords (10000) rows from row 0.
			return GetAll(0, ImportServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		///		Returns all rows from the DataSource.
		///		Use this method with caution as it is possible to return a huge amount of data.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out, number of all items matching the filtering without paging</param>
		/// <returns>A <see cref="TList&lt;Import&gt;"/> instance.</returns>
		
		public virtual TList<Import> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
		
			TList<Import> _import = null;

			// Set before the try so a swallowed failure still leaves a defined value.
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // totalCount comes from the provider and counts every row, not only the returned
                // page.
                _import = ConnectionScope.Current.DataProvider.ImportProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}

			return _import;
		}

		#endregion

		#region GetPaged

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		public virtual TList<Import> GetPaged(out int totalCount)
		{
			// Null where and order clauses ask for an unfiltered page with no given order, capped
			// at 10000 rows.
			return GetPaged(null, null, 0, ImportServiceBase.defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		public virtual TList<Import> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		public override TList<Import> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
		
			TList<Import> _import = null;
			// -1 until the provider reports the real total.
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // whereClause and orderBy are handed on as raw text.
                _import = ConnectionScope.Current.DataProvider.ImportProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// If the failure is swallowed, the result is null and totalCount is -1.
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}

			return _import;
		}
		
		/// <summary>
		/// Gets the total of items in the datasource, matching the applied filters
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// A full page of up to 10000 rows is read only to get the count. If the read fails and
			// the failure is swallowed, this returns -1.
			GetPaged(whereClause, null, 0, ImportServiceBase.defaultMaxRecords, out totalCount);
			return totalCount;
		}
		
		#endregion GetPaged

		#region Find

		/// <summary>
		/// Gets rows from the datasource based on the SQL WHERE clause.
		/// </summary>
		/// <param name="whereClause">SQL WHERE clause, like "FirstName = 'John' and PropB &lt; 15".</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> class.</returns>
		public virtual TList<Import> Find(string whereClause)
		{
			int count = -1;
			// Same 10000-row cap from row 0 as the other overloads without paging.
			return Find(whereClause, 0, ImportServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the SQL WHERE clause.
		/// </summary>
		/// <param name="whereClause">SQL WHERE clause, like "FirstName = 'John' and PropB &lt; 15".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> class.</returns>
		
		public override TList<Import> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
		
			TList<Import> _import = null;
			// Assigned early so the out parameter is defined on a swallowed failure.
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// get data
                _import = ConnectionScope.Current.DataProvider.ImportProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
				
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// A swallowed failure gives a null list.
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}

			return _import;
		}

		/// <summary>
		///   Gets rows from the datasource based on the SAFE parameterized filter collection.
		/// </summary>
		/// <param name="parameters">SAFE parameters collection to "query by example".</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> class.</returns>
		public virtual TList<Import> Find(obtenia.Data.IFilterParameterCollection parameters)
		{
			// A null orderBy leaves the order to the provider.
			return Find(parameters, null);
		}

		/// <summary>
		///   Gets rows from the datasource based on the SAFE parameterized filter collection.
		///	  Fill a TList filter by <c>orderBy</c> clause.
		/// </summary>
		/// <param name="parameters">SAFE parameters collection to "query by example".</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Format is: "ColumnA ASC, ColumnB DESC, ColumnC ASC", "name, id desc, code" or <see cref="String.Empty"/></param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> class.</returns>
		public virtual TList<Import> Find(obtenia.Data.IFilterParameterCollection parameters, string orderBy)
		{
			// This starting value is overwritten, because the called overload sets count to -1
			// before it does any work.
			int count = 0;
			return Find(parameters, orderBy, 0, ImportServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		///   Gets rows from the datasource based on the SAFE parameterized filter collection.
		///	  Fill a TList filter by <c>orderBy</c> clause.
		/// </summary>
		/// <param name="parameters">SAFE parameters collection to "query by example".</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Format is: "ColumnA ASC, ColumnB DESC, ColumnC ASC", "name, id desc, code" or <see cref="String.Empty"/></param>
		/// <param name="count">out, total results in theory for paging but not significant here.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> class.</returns>
		public virtual TList<Import> Find(obtenia.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
		
			TransactionManager transactionManager = null;
			TList<Import> _import = null;
			// -1 until the provider sets the real count.
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
                _import = ConnectionScope.Current.DataProvider.ImportProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				// Only an open manager is rolled back.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return _import;
		}
        #endregion Find
		
		#region Insert Methods

		/// <summary>
		///		Inserts a <see cref="obtenia.Entities.Import"/> object.
		/// </summary>
		/// <param name="entity">Entity structure to save.</param>
		/// <returns>True if success, otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(Import entity)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// Validation runs before any transaction is opened, so an invalid entity never reaches
			// the data source; the entity's own Error text goes into the exception.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			TransactionManager transactionManager = null;
			bool _res = false;
			
			try
			{
				// This must be read before ValidateOrCreateTransaction. Afterwards a transaction
				// always exists, and the method could no longer tell whether it owns the one it
				// got.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				_res = ConnectionScope.Current.DataProvider.ImportProvider.Insert(transactionManager, entity);
				// Commit only a transaction this call created. A transaction the caller already
				// opened is left for the caller to commit or roll back.
				if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// Rollback applies to the caller's transaction too, when one was supplied, so a
				// failure here undoes the caller's earlier work in the same scope.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// If the failure is swallowed, false is returned.
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}

			return _res;
		}
		
		/// <summary>
		/// 	Inserts a <see cref="obtenia.Entities.Import"/> collection within a transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;Import&gt;"/> collection to save.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<Import> Insert(TList<Import> entityCollection) 
		{
			SecurityContext.IsAuthorized("Insert");
		
			// The whole collection is validated first, and the errors of all items are gathered
			// into one exception. No item is written if any item is invalid.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Read before the manager is obtained, so the commit below only happens for a
				// transaction opened here.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// All items share one transaction; a failure on any item rolls back the whole
				// batch.
				ConnectionScope.Current.DataProvider.ImportProvider.Insert(transactionManager, entityCollection);
				
				if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
			
			// The same collection instance is returned whether or not the insert succeeded, so
			// success cannot be read from the return value.
			return entityCollection;
		}

		#endregion Insert Methods

		#region Update Methods
		
		/// <summary>
		///		Updates an existing row in the DataSource with the original values.
		/// </summary>
		/// <param name="entity">Entity structure to save.</param>
		/// <returns>True if success, otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(Import entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// An invalid entity is rejected before any transaction starts.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			TransactionManager transactionManager = null;
			bool _res = false;

			try
			{
				// Captured first; this records whether the transaction belongs to the caller.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				_res = ConnectionScope.Current.DataProvider.ImportProvider.Update(transactionManager, entity);
				// Commit only when this call created the transaction.
				if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// A caller-owned transaction is rolled back as well.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}

			return _res;
		}

		/// <summary>
		///		Updates a <see cref="TList&lt;Import&gt;"/> collection within a transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;Import&gt;"/> collection to save.</param>
		/// <returns>The collection that was saved.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Import> Update(TList<Import> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// The collection is validated as a whole; one bad item blocks the update of every
			// item.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager transactionManager = null;

			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// One transaction covers every item, so the update is all or nothing.
				ConnectionScope.Current.DataProvider.ImportProvider.Update(transactionManager, entityCollection);
				
				if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned unchanged as a reference, even after a swallowed
			// failure.
			return entityCollection;
		}


        /// <summary>
        ///		Save a <see cref="obtenia.Entities.Import"/> object.
        ///		In function of the <c>Key primaries</c>, Insert or Update is done.
        /// </summary>
        /// <param name="entity">Entity structure to save.</param>
        /// <returns>The entity that was saved.</returns>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public override Import Save(Import entity)
        {
            SecurityContext.IsAuthorized("Save");
			
            // Validation comes first; the provider chooses insert or update from the key.
            if(!entity.IsValid)
                throw new EntityNotValidException(entity, "Save", entity.Error);
			
            TransactionManager transactionManager = null;
			
            try
            {
                // Must be read before ValidateOrCreateTransaction to know who owns the commit.
                bool localTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                // The provider may change the entity in place, for example by setting a new key;
                // the same instance is returned.
                ConnectionScope.Current.DataProvider.ImportProvider.Save(transactionManager, entity);
				
                if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if( transactionManager != null && transactionManager.IsOpen )
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
                    throw;
            }

            // Returned even if the save failed and the failure was swallowed.
            return entity;
        }
		
        /// <summary>
        ///		Save a <see cref="TList&lt;Import&gt;"/> collection within a transaction.
        ///		In function of the <c>Key primaries</c>, Insert or Update is done.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList&lt;Import&gt;"/> collection to save.</param>
        /// <returns>The collection that was saved.</returns>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public virtual TList<Import> Save(TList<Import> entityCollection)
        {
            SecurityContext.IsAuthorized("Save");
			
            // Every item must be valid before any of them is saved.
            if(!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			
            TransactionManager transactionManager = null;
			
            try
            {
                bool localTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                // Inserts and updates in the batch share one transaction.
                ConnectionScope.Current.DataProvider.ImportProvider.Save(transactionManager, entityCollection);
				
                if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if( transactionManager != null && transactionManager.IsOpen )
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
                    throw;
			}
			
            return entityCollection;
        }
		#endregion
		
		#region Delete Methods

        /// <summary>
        ///		Deletes a <see cref="obtenia.Entities.Import"/> object.
        /// </summary>
        /// <param name="entity">Entity structure to delete.</param>
        /// <returns>True if success, otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public override bool Delete(Import entity)
        {
            SecurityContext.IsAuthorized("Delete");
			
            // Even a delete requires a valid entity. An entity whose fields fail validation cannot
            // be deleted by this overload; the Delete(int) overload skips this check.
            if(!entity.IsValid)
                throw new EntityNotValidException(entity, "Delete", entity.Error);
			
            TransactionManager transactionManager = null;
            bool _res = false;

            try
            {
                // Read first so a transaction owned by the caller is not committed here.
                bool localTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                // false is returned when the provider reports that nothing was deleted.
                _res = ConnectionScope.Current.DataProvider.ImportProvider.Delete(transactionManager, entity);
                if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if( transactionManager != null && transactionManager.IsOpen )
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
                    throw;
            }
			
            return _res;
        }

		/// <summary>
		///		Deletes a <see cref="TList&lt;Import&gt;"/> collection within a transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;Import&gt;"/> collection to delete.</param>
		/// <returns>The collection that was deleted.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<Import> Delete(TList<Import> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid item stops the whole batch delete.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager transactionManager = null;

			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Deletes share one transaction and are rolled back together on failure.
				ConnectionScope.Current.DataProvider.ImportProvider.Delete(transactionManager, entityCollection);
				
				if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
		
			// The returned collection is the input instance; it says nothing about how many rows
			// were removed.
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a row from the DataSource based on its <see cref="ImportKey"/> primary key.
		/// </summary>
		/// <param name="key">primary key.</param>
		/// <returns>True if success, otherwise false.</returns>
		public bool Delete(ImportKey key)
		{
		    // Only IdRow identifies a row, so this goes through the same path as a plain id
		    // delete.
		    return Delete(key.IdRow);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource based on its primary key.
		/// </summary>
		/// <returns>True if success, otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int idRow)
		{
			// No entity validation is done here, only the authorization check.
			SecurityContext.IsAuthorized("Delete");
			bool _res = false;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Captured before the transaction is obtained, to decide the commit below.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				_res = ConnectionScope.Current.DataProvider.ImportProvider.Delete(transactionManager, idRow);
				// Commit only a transaction opened by this call.
				if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
			// false either when the provider removed nothing or when a failure was swallowed.
			return _res;
		}

		#endregion Delete Methods
		
		#region Truncate Methods
		/// <summary>
		/// Truncates the main tables in the datasource.
		/// </summary>
		public virtual void TruncateMainTables()
		{
			// Uses row 0 and defaultMaxRecords (10000) as the start and page values passed to the
			// provider.
			TruncateMainTables(0, ImportServiceBase.defaultMaxRecords);
		}

		/// <summary>
		/// Truncates the main tables in the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public virtual void TruncateMainTables(int start, int pageLength)
		{
			// This is authorized under its own name, so rights to delete rows do not grant rights
			// to empty the main tables.
			SecurityContext.IsAuthorized("TruncateMainTables");
		
			TransactionManager transactionManager = null;
			
			try
			{
				// Read first; a caller's transaction lets the truncation be rolled back along with
				// the caller's other work.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// start and pageLength go to the provider unchanged.
				ConnectionScope.Current.DataProvider.ImportProvider.TruncateMainTables(transactionManager, start, pageLength);
				if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// The rollback applies only while the manager is still open.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
        #region PostProcess

        /// <summary>
        /// 	Executes the post process on the imported data.
        /// </summary>
        public virtual void PostProcess()
        {
            // Uses row 0 and defaultMaxRecords (10000), the same as the other overloads without
            // arguments.
            PostProcess(0, ImportServiceBase.defaultMaxRecords);
        }

        /// <summary>
        /// 	Executes the post process on the imported data.
        /// </summary>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        public virtual void PostProcess(int start, int pageLength)
        {
            // This has its own authorization name, separate from reads and writes.
            SecurityContext.IsAuthorized("PostProcess");
		
            TransactionManager transactionManager = null;
			
            try
            {
                // Captured before the transaction is obtained; a caller that wants the truncation
                // and the post-process to succeed or fail together should open one transaction
                // around both calls.
                bool localTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                // The post-process works inside the same transaction as the caller, or in its own
                // transaction when the caller has none.
                ConnectionScope.Current.DataProvider.ImportProvider.PostProcess(transactionManager, start, pageLength);
                if(!localTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
            }
            catch (Exception ex)
            {
                // A failure rolls back the whole post-process run.
                if( transactionManager != null && transactionManager.IsOpen )
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
                    throw;
            }
        }

        #endregion

		#region DeepLoad Methods

		/// <summary>
		/// Gets a row from the DataSource based on its <c>IdRow</c> value.
		///		Fill a <see cref="Import"/> entity and all its relations if found, otherwise return null
		/// </summary>
		/// <param name="idRow"></param>
		/// <param name="deep">.<seealso cref="Import"/></param>
		/// <param name="deepLoadType">Type of the <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">Type of Child Entities that are to be loaded.</param>
		/// <remarks>Deep load can be performed on all or some of the field properties of the <see cref="Import"/> type using their respective composite types.</remarks>
		/// <returns>A <see cref="obtenia.Entities.Import"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Import DeepLoadByIdRow(int idRow, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This is checked under its own name and again inside GetByIdRow and DeepLoad, so the
			// caller needs all three rights.
			SecurityContext.IsAuthorized("DeepLoadByIdRow");
			
			bool _mgtTran = ConnectionScope.Current.HasTransaction;
			// Null when no row is found or when the read failure was swallowed; the null check
			// below avoids deep loading nothing.
			Import _import = GetByIdRow(idRow);
			if (_import != null)
				DeepLoad(_import, deep, deepLoadType, childTypes);

			return _import;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Catid</c> value.
		///		Fill a TList&lt;<see cref="Import"/>&gt; and all their relations if found,
		/// </summary>
		/// <param name="catid"></param>
		/// <param name="deep">.<seealso cref="Import"/></param>
		/// <param name="deepLoadType">Type of the <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">Type of Child Entities that are to be loaded.</param>
		/// <remarks>Deep load can be performed on all or some of the field properties of the <see cref="Import"/> type using their respective composite types.</remarks>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> DeepLoadByCatid(int catid, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByCatid");
			
			bool _mgtTran = ConnectionScope.Current.HasTransaction;
			// Capped at 10000 rows by the GetByCatid overload without paging.
			TList<Import> _import = GetByCatid(catid);
			// Null only when the read failure was swallowed; an empty list is still passed to
			// DeepLoad.
			if (_import != null)
				DeepLoad(_import, deep, deepLoadType, childTypes);

			return _import;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Language</c> value.
		///		Fill a TList&lt;<see cref="Import"/>&gt; and all their relations if found,
		/// </summary>
		/// <param name="language"></param>
		/// <param name="deep">.<seealso cref="Import"/></param>
		/// <param name="deepLoadType">Type of the <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">Type of Child Entities that are to be loaded.</param>
		/// <remarks>Deep load can be performed on all or some of the field properties of the <see cref="Import"/> type using their respective composite types.</remarks>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> DeepLoadByLanguage(string language, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByLanguage");
			
			bool _mgtTran = ConnectionScope.Current.HasTransaction;
			// Capped at 10000 rows, like the plain GetByLanguage.
			TList<Import> _import = GetByLanguage(language);
			if (_import != null)
				DeepLoad(_import, deep, deepLoadType, childTypes);

			return _import;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>Resourcetype</c> value.
		///		Fill a TList&lt;<see cref="Import"/>&gt; and all their relations if found,
		/// </summary>
		/// <param name="resourcetype"></param>
		/// <param name="deep">.<seealso cref="Import"/></param>
		/// <param name="deepLoadType">Type of the <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">Type of Child Entities that are to be loaded.</param>
		/// <remarks>Deep load can be performed on all or some of the field properties of the <see cref="Import"/> type using their respective composite types.</remarks>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Import> DeepLoadByResourcetype(Nullable<int> resourcetype, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByResourcetype");
			
			bool _mgtTran = ConnectionScope.Current.HasTransaction;
			// Capped at 10000 rows, like the plain GetByResourcetype.
			TList<Import> _import = GetByResourcetype(resourcetype);
			if (_import != null)
				DeepLoad(_import, deep, deepLoadType, childTypes);

			return _import;
		}
		
		#endregion

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="Import"/> object.
		/// Using <seealso cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		/// <remarks>Deep load can be performed on all or some properties of the <see cref="Import"/> type using their respective composite types.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Import entity)
		{
			// The defaults are no deep recursion, included children and no child types given.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Import"/> object.
		/// Using <seealso cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		/// <remarks>Deep load can be performed on all or some properties of the <see cref="Import"/> type using their respective composite types.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Import entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Import"/> object.
		/// </summary>
		/// <param name="entity"><see cref="Import"/> instance</param>
		/// <param name="deep">Composite Properties are to be Loaded or not</param>
		/// <param name="deepLoadType">Deep loading OF Collection Properties using <see cref="DeepLoadType">DeepLoadType Enumeration</see>.</param>
		/// <param name="childTypes">Type of Child Entities that are to be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Import entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager transactionManager = null;
			
			try
			{
				// Reads use noTranByDefault, as the Get methods do.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Fills the related properties of the entity in place; nothing is returned.
				ConnectionScope.Current.DataProvider.ImportProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// A swallowed failure leaves the entity only partly loaded, and the caller is not
				// told.
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deep Loads the <see cref="Import"/> object.
		/// Using <seealso cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		/// <remarks>Deep load can be performed on all or some properties of the <see cref="Import"/> type using their respective composite types.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Import> entityCollection) 
		{
			// The same defaults as the single-entity overload.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes); 
		}

		/// <summary>
		/// Deep Loads the <see cref="Import"/> object.
		/// Using <seealso cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		/// <remarks>Deep load can be performed on all or some properties of the <see cref="Import"/> type using their respective composite types.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Import> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Import"/> object.
		/// </summary>
		/// <param name="entityCollection"><see cref="Import"/> collection instance</param>
		/// <param name="deep">Composite Properties are to be Loaded or not</param>
		/// <param name="deepLoadType">Deep loading OF Collection Properties using <see cref="DeepLoadType">DeepLoadType Enumeration</see></param>
		/// <param name="childTypes">Type of Child Entities that are to be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<Import> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Obtained as for the other reads.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Each entity in the collection is filled in place.
				ConnectionScope.Current.DataProvider.ImportProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="Import"/> object with criteria based of the child
		/// Type property array that are provide based on its Primary Key. This
		/// method does a call to the Update if the object already exists, otherwise
		/// it creates a new record.
		/// <remarks>
		/// Using <seealso cref="DeepSaveType.IncludeChildren"/>.
		/// </remarks>
		/// </summary>
		/// <param name="entity"><see cref="obtenia.Entities.Import"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Import entity)
		{
			// The defaults are included children and no child types given.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="Import"/> object with criteria based of the child
		/// Type property array that are provide based on its Primary Key. This
		/// method acts as a passthrough to the insert and update.
		/// </summary>
		/// <param name="entity"><see cref="obtenia.Entities.Import"/> instance</param>
		/// <param name="deepSaveType">Enumeration to include or exclude complex child type objects while saving</param>
		/// <param name="childTypes">Type of Child Entities that are to be saved.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Import entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Insert, Update and Save, this exception carries no error text.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			
			bool _res = false;

			TransactionManager transactionManager = null;
			
			try
			{
				// Read before the transaction is obtained, so the commit below only happens when
				// this call owns the transaction.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The entity and its children are saved in one transaction.
				_res = ConnectionScope.Current.DataProvider.ImportProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if( !localTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// A failure rolls back the whole object graph, including the work of a
				// caller-owned transaction.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}

			return _res;
		}

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="TList&lt;Import&gt;"/> collection.
		/// <remarks>
		/// Using <seealso cref="DeepSaveType.IncludeChildren"/>.
		/// </remarks>
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;Import&gt;"/> collection to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Import> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="TList&lt;Import&gt;"/> collection
		/// with criteria based of the child Type property array.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;Import&gt;"/> collection to save.</param>
		/// <param name="deepSaveType">Enumeration to include or exclude complex child type objects while saving</param>
		/// <param name="childTypes">Type of Child Entities that are to be saved.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<Import> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The collection is validated as a whole, and the exception carries no item errors.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool _res = false;

			TransactionManager transactionManager = null;
			
			try
			{
				// Captured first, to decide who commits.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The whole graph of every item is saved in one transaction.
				_res = ConnectionScope.Current.DataProvider.ImportProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if( !localTransaction && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, ImportServiceBase.layerExceptionPolicy))
					throw;
			}

			return _res;
		}
		#endregion

		#region Fields

		/// <summary>
		/// Static, so one security context is shared by every instance of this service and by the
		/// static SecurityContext property.
		/// </summary>
		private static SecurityContext<Import> securityContext = new SecurityContext<Import>();
		/// <summary>
		/// HandleException gets this policy name and decides from it whether a failure is rethrown
		/// or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every read.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// The row cap for every overload without paging, and the page length for GetTotalItems.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		#endregion Fields

	}
} // end namespace
