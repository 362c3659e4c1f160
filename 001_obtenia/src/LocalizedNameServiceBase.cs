using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Security.Principal;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Security;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using obtenia;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;

#region obtenia.Entities - LocalizedNameServiceBase
namespace obtenia
{
	/// <summary>
	/// CLSCompliant service base class for LocalizedName module
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class LocalizedNameServiceBase : ServiceBase< LocalizedName, LocalizedNameKey >
	{
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public LocalizedNameServiceBase()
        {

        }
        #endregion Constructors

		#region Factory Methods

        /// <summary>
        /// Only sets Name and IdLanguage. Id is left at its default until the entity is inserted.
        /// </summary>
        public static LocalizedName CreateLocalizedName(string name, int idLanguage)
		{
			LocalizedName instance = new LocalizedName();
			instance.Name = name;
			instance.IdLanguage = idLanguage;
			return instance;
		}
		#endregion Factory Methods
	
		#region SecurityContext
		/// <summary>
		/// Gets the data security context.
		/// </summary>
		/// <value>The security context.</value>
		public static SecurityContext<LocalizedName> SecurityContext
		{
			get { return securityContext; }
		}

        /// <summary>
        /// Static, so one SecurityContext is shared by every instance of this service and every
        /// thread.
        /// </summary>
        private static SecurityContext<LocalizedName> securityContext = new SecurityContext<LocalizedName>();
		#endregion
		
		#region LocalizedNameServiceBase.GetByIdLanguage Function
		/// <summary>
		/// Returns List of LocalizedName objects using the accessor GetByIdLanguage() method.
		/// </summary>
		/// <param name="idLanguage">id Language.</param>
		/// <remarks>Redirect to GetByIdLanguage(idLanguage, 0, DefaultMaxRecords, out totalCount)</remarks>
		/// <returns>
		/// A List of <c>LocalizedName</c> instances.
		///	</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<LocalizedName> GetByIdLanguage(int idLanguage)
		{
			int totalCount = -1;
			// Returns at most DefaultMaxRecords rows, starting from the first row.
			return this.GetByIdLanguage(idLanguage, 0, DefaultMaxRecords, out totalCount);
		}


		/// <summary>
		/// Returns List of LocalizedName objects using the accessor GetByIdLanguage() method.
		/// </summary>
		/// <param name="idLanguage">id Language.</param>
		/// <param name="start">Start record of the recordset.</param>
		/// <param name="pageLength">Number of requested items by the caller of the method.</param>
		/// <param name="totalCount">return total number of records in a data sources.</param>
		/// <returns>
		/// A List of <c>LocalizedName</c> instances.
		///	</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<LocalizedName> GetByIdLanguage(int idLanguage, int start, int pageLength,  out int totalCount)
		{
			#region Security
			// The return value is ignored, so any denial must surface as an exception from
			// IsAuthorized for the check to block the call.
			SecurityContext.IsAuthorized("GetByIdLanguage");
			#endregion 
			
			TList<LocalizedName> tmp = null;
			// Stays -1 if the provider call fails and the exception is swallowed, so callers can
			// tell a failed read from an empty result, which gives a count of 0.
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
            {
                // Read operations pass noTranByDefault, which is false, so no new transaction is
                // started just for a read; an existing one in the current ConnectionScope is
                // reused.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				tmp = new TList<LocalizedName>(provider.LocalizedNameProvider.GetByIdLanguage(transactionManager, idLanguage, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				// Rolls back whatever transaction is open on failure, including one the caller
				// passed in, so an error here also cancels the caller's earlier work in that
				// transaction.
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				// HandleException applies the LayerExceptionPolicy policy. The exception is
				// rethrown only when the handler asks for it; otherwise execution falls through
				// and the method returns its result so far, which here is null.
				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			return tmp;
		}
		#endregion
		
		#region LocalizedNameServiceBase.Get Function
		/// <summary>
		/// Gets an instance of the LocalizedName class based on the LocalizedNameKey key
		/// </summary>
		/// <remarks>This method returns a strongly typed object instance instead of IPersistenceObject.</remarks>
		/// <param name="key">The primary key of the record.</param>
		/// <returns>A <c>LocalizedName</c> instance. If no record was found for the primaryKey parameter, null is returned.</returns>
		/// <remarks>Redirect to GetById(primaryKey.Id)</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override LocalizedName Get(LocalizedNameKey key)
		{
			// forwarded call
			return this.GetById(key.Id);
		}
		#endregion
		
		#region LocalizedNameServiceBase.GetById Function
		/// <summary>
		/// Returns an instance of the <see cref="LocalizedName"/> class
		/// for the given <see cref="LocalizedName.Id"/> primary key property.
		/// </summary>
		/// <param name="id">LocalizedName identifier.</param>
		/// <remarks>Redirect to GetById(id, 0, DefaultMaxRecords, out totalCount)</remarks>
		/// <returns>An instance of Entities.<see cref="LocalizedName"/>.</returns>
		/// <seealso cref="T:LocalizedName"/>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual LocalizedName GetById(int id)
		{
			int totalCount = -1;
			return this.GetById(id, 0, DefaultMaxRecords, out totalCount);
		}


		/// <summary>
		/// Returns an instance of the <see cref="LocalizedName"/> class
		/// for the given <see cref="LocalizedName.Id"/> primary key property.
		/// </summary>
		/// <param name="id">LocalizedName identifier.</param>
		/// <param name="start">Start record of the recordset.</param>
		/// <param name="pageLength">Number of requested items by the caller of the method.</param>
		/// <param name="totalCount">return total number of records in a data sources.</param>
		/// <returns>An instance of Entities.<see cref="LocalizedName"/>.</returns>
		/// <seealso cref="T:LocalizedName"/>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual LocalizedName GetById(int id, int start, int pageLength, out int totalCount)
		{
			#region Security
			SecurityContext.IsAuthorized("GetById");
			#endregion Security

			totalCount = -1;
			LocalizedName entity = null;
			
			TransactionManager transactionManager = null;
			try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider call is paged even for a primary key lookup; start 0 and
				// DefaultMaxRecords come from the single-argument overload.
				entity = provider.LocalizedNameProvider.GetById(transactionManager, id, start, pageLength, out totalCount);

			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		#endregion
		
		#region LocalizedNameServiceBase.GetAll Methods

		/// <summary>
		/// Gets all rows from the LocalizedName table.
		/// </summary>
		/// <remarks>
		/// For performance reason, you should use the paginated accessor.
		/// <seealso cref="LocalizedNameServiceBase.GetAll(int, int, out int)"/>
		/// </remarks>
		/// <returns>
		/// A List of <see cref="LocalizedName"/> objects.
		/// </returns>
		/// <remarks>
		/// Redirect to accessor
		/// </remarks>
		public override TList<LocalizedName> GetAll()
		{
			int totalCount = -1;
			// Returns at most DefaultMaxRecords rows, so large tables come back cut short.
			return this.GetAll(0, DefaultMaxRecords, out totalCount);
		}


		/// <summary>
		/// Returns all rows from the LocalizedName table that match the criteria.
		/// </summary>
		/// <param name="start">Start record of the recordset.</param>
		/// <param name="pageLength">Number of requested items by the caller of the method.</param>
		/// <param name="totalCount">return total number of records in a data sources.</param>
		/// <returns>A List of LocalizedName objects.</returns>
		public virtual TList<LocalizedName> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Security
			SecurityContext.IsAuthorized("GetAll");
			#endregion 	

			TList<LocalizedName> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				tmp = provider.LocalizedNameProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return tmp;
		}

		#endregion
		
		#region LocalizedNameServiceBase.GetPaged Methods

		/// <summary>
		/// Gets records from the LocalizedName table according to specified filters.
		/// </summary>
		/// <param name="totalCount">Return the total number of items in the database (that match the filters).</param>
		/// <returns>Returns a collection of <see cref="LocalizedName"/> objects.</returns>
		/// <remarks>Redirect to GetPaged(null, null, 0, DefaultMaxRecords, out totalCount)</remarks>
		public virtual TList<LocalizedName> GetPaged(out int totalCount)
        {
            // Null where and order-by clauses mean no filter and the provider's default order.
            return this.GetPaged(null, null, 0, DefaultMaxRecords, out totalCount);
        }


		/// <summary>
		/// Gets records from the LocalizedName table according to specified filters.
		/// </summary>
		/// <param name="start">Start record of the recordset.</param>
		/// <param name="pageLength">Number of requested items by the caller of the method.</param>
		/// <param name="totalCount">Return the total number of items in the database (that match the filters).</param>
		/// <returns>Returns a collection of <see cref="LocalizedName"/> objects.</returns>
		/// <remarks>Redirect to GetPaged(null, null, start, pageLength, out totalCount)</remarks>
		public virtual TList<LocalizedName> GetPaged(int start, int pageLength, out int totalCount)
        {
            return this.GetPaged(null, null, start, pageLength, out totalCount);
        }


		/// <summary>
		/// Gets records from the LocalizedName table according to specified filters.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statment to execute.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statment to execute.</param>
		/// <param name="start">Start record of the recordset.</param>
		/// <param name="pageLength">Number of requested items by the caller of the method.</param>
		/// <param name="totalCount">Return the total number of items in the database (that match the filters).</param>
		/// <returns>Returns a collection of <see cref="LocalizedName"/> objects.</returns>
		public override TList<LocalizedName> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			#region Security
			SecurityContext.IsAuthorized("GetPaged");
			#endregion 
			
			TList<LocalizedName> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				tmp = provider.LocalizedNameProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return tmp;
		}
		
		/// <summary>
		/// Returns the number of LocalizedName records that match the criteria in the database.
		/// This is useful when paginating results.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statment to execute.</param>
		/// <param name="totalCount">Number of records in a data sources.</param>
		/// <returns>The number of rows in the database that match the filters.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// retrieve the count by calling the paging method
			this.GetPaged(whereClause, null, 0, DefaultMaxRecords, out totalCount);
			// Holds -1 when GetPaged failed and the exception was swallowed.
			return totalCount;
		}
		#endregion
		
		#region LocalizedNameServiceBase.Find Methods

		/// <summary>
		/// Gets rows from the LocalizedName table using a dynamic parameter list.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statment to execute</param>
		/// <returns>A List of LocalizedName objects.</returns>
		/// <remarks>Redirect to Find(whereClause, 0, DefaultMaxRecords, out totalCount)</remarks>
		public virtual TList<LocalizedName> Find(string whereClause)
		{
			int totalCount = -1;
			return this.Find(whereClause, 0, DefaultMaxRecords, out totalCount);
		}


		/// <summary>
		/// Gets rows from the LocalizedName table using a dynamic parameter list.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statment to execute</param>
		/// <param name="start">Start record of the recordset.</param>
		/// <param name="pageLength">Number of requested items by the caller of the method.</param>
		/// <param name="totalCount">Number of records in a data sources.</param>
		/// <returns>A List of LocalizedName objects.</returns>
		public override TList<LocalizedName> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Security
			SecurityContext.IsAuthorized("Find");
			#endregion 
			
			TList<LocalizedName> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				tmp = provider.LocalizedNameProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return tmp;
		}


		/// <summary>
		/// Gets rows from the LocalizedName table using a dynamic parameter list.
		/// </summary>
		/// <param name="parameters">Collection of HashQueryParameter objects.</param>
		/// <returns>A List of LocalizedName objects.</returns>
		/// <remarks>Redirect to Find(parameters, null)</remarks>
		public virtual TList<LocalizedName> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload. Without it, a null argument could
			// bind to another two-argument Find overload.
			return this.Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Gets rows from the LocalizedName table using a dynamic parameter list.
		/// </summary>
		/// <param name="orderBy">The ORDER BY clause of the SQL statment to execute.</param>
		/// <param name="parameters">Collection of HashQueryParameter objects.</param>
		/// <returns>A List of LocalizedName objects.</returns>
		/// <remarks>Redirect to Find(parameters, orderBy, 0, DefaultMaxRecords, out totalCount)</remarks>
		public virtual TList<LocalizedName> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0 while the other wrappers use -1. The called overload overwrites it with
			// -1 before querying, so the starting value has no effect.
			int totalCount = 0;
			return this.Find(parameters, orderBy, 0, DefaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Gets rows from the LocalizedName table using a dynamic parameter list.
		/// </summary>
		/// <param name="parameters">Collection of HashQueryParameter objects.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statment to execute.</param>
		/// <param name="start">Start record of the recordset.</param>
		/// <param name="pageLength">Number of requested items by the caller of the method.</param>
		/// <param name="count">Number of records in a data sources.</param>
		/// <returns>A List of LocalizedName objects.</returns>
		public virtual TList<LocalizedName> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Security
			SecurityContext.IsAuthorized("Find");
			#endregion 
			
			TransactionManager transactionManager = null;
			TList<LocalizedName> tmp = null;
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				tmp = provider.LocalizedNameProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return tmp;
		}
		#endregion

        #region Insert
        /// <param name="entity">LocalizedName instance</param>
        [DataObjectMethod(DataObjectMethodType.Insert, false)]
        public override bool Insert(LocalizedName entity)
		{
            #region Security
            SecurityContext.IsAuthorized("Insert");
			#endregion

            // Validation runs before any transaction is opened, so an invalid entity throws
            // EntityNotValidException without touching the database and without going through
            // HandleException.
            if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			TransactionManager transactionManager = null;

			bool retVal = false;

			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction, so it records whether
				// the caller already opened a transaction. If true, the caller owns the commit and
				// this method must not commit for it; if false, the transaction was created here
				// and is committed here. Reading it after the call would always see a transaction
				// and never commit.
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				retVal = provider.LocalizedNameProvider.Insert(transactionManager, entity);
				// Commits only a transaction this method created. When the caller supplied one,
				// the insert stays pending until the caller commits, and a later rollback by the
				// caller also undoes it.
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}

		/// <param name="entityCollection">TList&lt;LocalizedName&gt; instance</param>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public virtual TList<LocalizedName> Insert(TList<LocalizedName> entityCollection)
		{
			#region Security
			SecurityContext.IsAuthorized("Insert");
			#endregion

			// The whole collection is checked up front, and the errors of every item are gathered.
			// One invalid item stops the whole batch before anything is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<LocalizedName>(entityCollection));
			}

			TransactionManager transactionManager = null;

			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.LocalizedNameProvider.Insert(transactionManager, entityCollection);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			// Returns the same list that was passed in. Any changes the provider made to its items
			// are visible through it.
			return entityCollection;
		}
		#endregion
		
		#region Update
		/// <param name="entity">LocalizedName instance</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
        public override bool Update(LocalizedName entity)
		{
            #region Security
			SecurityContext.IsAuthorized("Update");
			#endregion

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool retVal = false;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				retVal = provider.LocalizedNameProvider.Update(transactionManager, entity);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}

		/// <param name="entityCollection">TList&lt;LocalizedName&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<LocalizedName> Update(TList<LocalizedName> entityCollection)
		{
			#region Security
			SecurityContext.IsAuthorized("Update");
			#endregion

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<LocalizedName>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.LocalizedNameProvider.Update(transactionManager, entityCollection);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Save
		/// <summary>
		/// Saves the specified entity.
		/// </summary>
		/// <param name="entity">The <see cref="LocalizedName"/> instance to save.</param>
		/// <returns>The saved <see cref="LocalizedName"/> entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
        public override LocalizedName Save(LocalizedName entity)
		{
			#region Security
			SecurityContext.IsAuthorized("Save");
			#endregion

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			TransactionManager transactionManager = null;

			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.LocalizedNameProvider.Save(transactionManager, entity);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			// Returns the same instance that was passed in. Any changes the provider made to it
			// during the save, such as setting keys, are visible through it.
			return entity;
		}

		/// <param name="entityCollection">TList&lt;LocalizedName&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<LocalizedName> Save(TList<LocalizedName> entityCollection)
		{
			#region Security
			SecurityContext.IsAuthorized("Save");
			#endregion

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<LocalizedName>(entityCollection));
			}

			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.LocalizedNameProvider.Save(transactionManager, entityCollection);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		#endregion

		#region Delete

		/// <summary>
		/// Deletes a row from the LocalizedName table.
		/// </summary>
		/// <param name="entity">LocalizedName instance</param>
		/// <returns>Returns true if operation suceeded.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public override bool Delete(LocalizedName entity)
		{
            #region Security
            SecurityContext.IsAuthorized("Delete");
			#endregion

            // A delete is refused when the entity fails validation, even though only its key may
            // be needed to remove the row.
            if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool retVal = false;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
                retVal = provider.LocalizedNameProvider.Delete(transactionManager, entity);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}
		
		/// <param name="entityCollection">TList&lt;LocalizedName&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
        public virtual TList<LocalizedName> Delete(TList<LocalizedName> entityCollection)
		{
			#region Security
			SecurityContext.IsAuthorized("Delete");
			#endregion

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<LocalizedName>(entityCollection));
			}

			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.LocalizedNameProvider.Delete(transactionManager, entityCollection);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }

			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

        /// <summary>
		/// Deletes a row from the LocalizedName table.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
        public bool Delete(LocalizedNameKey key)
		{
			// Forwards to the Delete(int) overload, which runs the authorization check itself.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// Deletes a row from the LocalizedName table.
		/// </summary>
        /// <param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
        public virtual bool Delete(int id)
		{
			#region Security
			SecurityContext.IsAuthorized("Delete");
			#endregion
			
			bool retVal = false;
			
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
                // Deleting by id skips entity validation, so this is the path to use when only the
                // key is known.
                retVal = provider.LocalizedNameProvider.Delete(transactionManager, id);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}
		#endregion Delete
	
		#region DeepLoad

		#region LocalizedNameServiceBase.DeepLoadById Functions

		/// <summary>
		/// Returns an instance of the <see cref="LocalizedName"/> class, loading it's related property members.
		/// </summary>
		/// <param name="id">LocalizedName identifier.</param>
		/// <param name="deep">
		/// Specify if the deepLoad is deep.
		/// true: property members of T will be loaded too.
		/// false: no property members of T will be loaded, only one level depth load.
		/// </param>
		/// <param name="deepLoadType">DeepLoadType.IncludeChildren or DeepLoadType.IncludeChildren</param>
		/// <param name="childTypes">LocalizedName Type Array to Include or Exclude from the load</param>
		/// <returns>An instance of Entities.<see cref="LocalizedName"/>.</returns>
		/// <remarks>Redirect to GetById(id).</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual LocalizedName DeepLoadById(int id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security
			SecurityContext.IsAuthorized("DeepLoadById");
			#endregion Security

			// This value is never used; GetById and DeepLoad each manage their own transaction.
			bool mustCommit = ConnectionScope.Current.HasTransaction;

			// Goes through GetById, which runs its own "GetById" authorization check, so the
			// caller needs both permissions. A missing row returns null and DeepLoad is skipped.
			LocalizedName entity = GetById(id);
			
			if(entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}

			return entity;
		}
		#endregion
		
		#region LocalizedNameServiceBase.DeepLoad Functions

		/// <summary>
		/// Deep Loads the <see cref="LocalizedName"/> object using DeepLoadType.IncludeChildren expression.
		/// </summary>
		/// <param name="entity">The LocalizedName object to load.</param>
		/// <remarks>
		/// Redirect to DeepLoad(entity, false, DeepLoadType.Exclude, Type.EmptyTypes);
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(LocalizedName entity)
        {
            // Exclude with an empty type list excludes nothing, so every related child type is
            // loaded at one level.
            this.DeepLoad(entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
        }


		/// <summary>
		/// Deep Loads the <see cref="LocalizedName"/> object using DeepLoadType.IncludeChildren expression.
		/// </summary>
		/// <param name="entity">The LocalizedName object to load.</param>
		/// <param name="deep">
		/// Specify if the deepLoad is deep.
		/// true: property members of T will be loaded too.
		/// false: no property members of T will be loaded, only one level depth load.
		/// </param>
		/// <remarks>
		/// Redirect to DeepLoad(entity, deep, DeepLoadType.Exclude, Type.EmptyTypes);
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(LocalizedName entity, bool deep)
        {
            this.DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
        }


		/// <summary>
		/// Deep Loads the <see cref="LocalizedName"/> object with criteria based on the child Type property collection.
		/// </summary>
		/// <param name="entity">The LocalizedName object to load.</param>
		/// <param name="childTypes">LocalizedName Type Array to Include or Exclude from the load</param>
		/// <param name="deep">
		/// Specify if the deepLoad is deep.
		/// true: property members of T will be loaded too.
		/// false: no property members of T will be loaded, only one level depth load.
		/// </param>
		/// <param name="deepLoadType">DeepLoadType.IncludeChildren or DeepLoadType.IncludeChildren</param>
		/// <remarks>
		/// This method is internaly used by the generated Entities and its property members.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public virtual void DeepLoad(LocalizedName entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            #region Security
			SecurityContext.IsAuthorized("DeepLoad");
			#endregion Security
			
			TransactionManager transactionManager = null;
			
			try
			{
				// DeepLoad only reads, so like the other reads it reuses an existing transaction
				// rather than starting one.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.LocalizedNameProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
		#region LocalizedNameServiceBase.DeepLoad By TList

		/// <summary>
		/// Deep Loads the <see cref="TList&lt;LocalizedName&gt;"/> object using DeepLoadType.IncludeChildren expression.
		/// </summary>
		/// <param name="entityCollection">TList&lt;LocalizedName&gt; instance</param>
		/// <remarks>Redirect to DeepLoad(entityCollection, false, DeepLoadType.Exclude, Type.EmptyTypes);</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<LocalizedName> entityCollection)
        {
            this.DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
        }


		/// <summary>
		/// Deep Loads the <see cref="TList&lt;LocalizedName&gt;"/> object using DeepLoadType.IncludeChildren expression.
		/// </summary>
		/// <param name="entityCollection">TList&lt;LocalizedName&gt; instance</param>
		/// <param name="deep">
		/// Specify if the deepLoad is deep.
		/// true: property members of T will be loaded too.
		/// false: no property members of T will be loaded, only one level depth load.
		/// </param>
		/// <remarks>Redirect to DeepLoad(entityCollection, deep, DeepLoadType.Exclude, Type.EmptyTypes);</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<LocalizedName> entityCollection, bool deep)
        {
            this.DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
        }


		/// <summary>
		/// Deep Loads the <see cref="TList&lt;LocalizedName&gt;"/> object with criteria based on the child Type property collection.
		/// </summary>
		/// <param name="entityCollection">TList&lt;LocalizedName&gt; instance</param>
		/// <param name="childTypes">LocalizedName Type Array to Include or Exclude from the load</param>
		/// <param name="deep">
		/// Specify if the deepLoad is deep.
		/// true: property members of T will be loaded too.
		/// false: no property members of T will be loaded, only one level depth load.
		/// </param>
		/// <param name="deepLoadType">DeepLoadType.IncludeChildren or DeepLoadType.IncludeChildren</param>
		/// <remarks>
		/// This method is internaly used by the generated Entities and its property members.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public override void DeepLoad(TList<LocalizedName> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            #region Security
			SecurityContext.IsAuthorized("DeepLoad");
			#endregion Security
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.LocalizedNameProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
		}
		#endregion
		#endregion "DeepLoad Methods"
		
		#region DeepSave Methods

		#region LocalizedNameServiceBase.DeepSave Methods

		/// <summary>
		/// Save an instance of <see cref="LocalizedName"/> and its property members using DeepSaveType.ExcludeChildren.
		/// </summary>		
		/// <param name="entity">The <see cref="LocalizedName"/> instance to deep save.</param>
		/// <returns>Returns whether or not the save operation was successful.</returns>
		/// <remarks>Redirect to DeepSave(entity, DeepSaveType.Exclude, Type.EmptyTypes)</remarks>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public override bool DeepSave(LocalizedName entity)
		{
			// An empty exclude list means every child type is saved along with the entity.
			return this.DeepSave(entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}


		/// <summary>
		/// Save an instance of <see cref="LocalizedName"/> and its property members according to the deepSaveType parameter.
		/// </summary>
		/// <param name="entity">The <see cref="LocalizedName"/> instance to deep save.</param>
		/// <param name="deepSaveType">DeepSaveType Include or Exclude.</param>
		/// <param name="childTypes">Childs Types to use when deepSaveType = DeepSaveType.Include.</param>
		/// <returns>Returns whether or not the save operation was successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
        public override bool DeepSave(LocalizedName entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security
			SecurityContext.IsAuthorized("DeepSave");
			#endregion Security

			if (!entity.IsValid)
			{
				// Unlike Insert, Update, Save and Delete, no error text is passed here.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool retVal = false;

			TransactionManager transactionManager = null;

			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
                // The parent and its related objects are saved in one transaction, so when this
                // method opened it, a failure partway through rolls back all of them.
                retVal = provider.LocalizedNameProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}
		#endregion
		
		#region LocalizedNameServiceBase.DeepSave By TList
		
		/// <summary>
		/// Save an instance of <see cref="LocalizedName"/> and its property members using DeepSaveType.ExcludeChildren.
		/// </summary>		
		/// <param name="entityCollection">The <see cref="LocalizedName"/> instance to deep save.</param>
		/// <returns>Returns whether or not the save operation was successful.</returns>
		/// <remarks>Redirect to DeepSave(entityCollection, DeepSaveType.Exclude, Type.EmptyTypes)</remarks>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<LocalizedName> entityCollection)
		{
			return this.DeepSave(entityCollection, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}


		/// <summary>
		/// Save a collection of type <see cref="TList&lt;LocalizedName&gt;"/> and its property members according to the deepSaveType parameter.
		/// </summary>
		/// <param name="entityCollection">The <see cref="LocalizedName"/> collection to deep save.</param>
		/// <param name="deepSaveType">DeepSaveType Include or Exclude.</param>
		/// <param name="childTypes">Childs Types to use when deepSaveType = DeepSaveType.Include.</param>
		/// <returns>Returns whether or not the save operation was successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
        public override bool DeepSave(TList<LocalizedName> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security
			SecurityContext.IsAuthorized("DeepSave");
			#endregion Security

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool retVal = false;

			TransactionManager transactionManager = null;

			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider provider = ConnectionScope.Current.DataProvider;
                // The whole collection and its children share one transaction; if any item fails,
                // none are kept when the transaction is local to this call.
                retVal = provider.LocalizedNameProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!mustCommit && transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Commit(); }
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{ transactionManager.Rollback();}

				if(DomainUtil.HandleException(exc, LayerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}
		#endregion

		#endregion
		
		#region Utility Methods
        /// <summary>
        /// The policy name given to the exception handler. What it does with an exception is set in
        /// configuration.
        /// </summary>
        private static readonly string LayerExceptionPolicy = "NoneExceptionPolicy";
        /// <summary>
        /// Read operations pass this so they do not force a new transaction.
        /// </summary>
        private static readonly bool noTranByDefault = false;
        /// <summary>
        /// The page size used by every overload that takes no paging arguments. Rows beyond 10000
        /// are not returned, though totalCount still reports the full number.
        /// </summary>
        private static readonly int DefaultMaxRecords = 10000;

        #endregion Utility Methods

	} // end class
} // end namespace
#endregion
