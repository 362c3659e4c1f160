#region Using Directives

using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


using obtenia.Data;
using obtenia.Data.Bases;
#endregion

namespace obtenia.Data.SqlClient
{
	/// <summary>
	///		This class represents the Sql provider for obtenia.
	/// </summary>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{
		#region Declarations
		
		private string _applicationName;
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		/// <summary>
		/// This lock object is static, so one lock serializes the first creation of every store on
		/// every instance of this provider. It guards creation only; reads after creation take no
		/// lock.
		/// </summary>
		private static object syncRoot = new object();

		#endregion
		
		#region Constructors

		/// <summary>
		///		Creates a new <see cref="SqlNetTiersProvider"/> instance.
		/// </summary>
		public SqlNetTiersProvider() { }

		#endregion
		
		#region Methods

		/// <summary>
		///		Initializes the provider.
		/// </summary>
		/// <param name="name">The friendly name of the provider.</param>
		/// <param name="config">A collection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider.</param>        
		/// <exception cref="ArgumentNullException"><paramref name="config"/> is <see langword="null"/>.</exception>
		/// <exception cref="ProviderException">Empty or missing <c>connectionStringName</c>
		/// Empty connection string
		/// Missing connection string
		/// Empty or missing <c>useStoredProcedure</c>
		/// Empty or missing <c>providerInvariantName</c>
		/// </exception>
		public override void Initialize(string name, NameValueCollection config)
		{			
			// Verify that config isn't null
			if (config == null)
				throw new ArgumentNullException("config");

			// Assign the provider a default name if it doesn't have one
			if (String.IsNullOrEmpty(name))
				name = "SqlNetTiersProvider";
			
			//Add a default "description" attribute to config if the attribute doesn't exist or is empty
			if (string.IsNullOrEmpty(config["description"]))
			{
				// The key is removed before it is added because NameValueCollection.Add appends to
				// an existing key rather than replacing it. An empty "description" that is already
				// present would otherwise become a comma-joined value instead of the default text.
				config.Remove("description");
				config.Add("description", "NetTiers Sql provider");
			}

			// Call the base class's Initialize method
			base.Initialize(name, config);
			// Initialize _applicationName
			_applicationName = config["applicationName"];					
			// An empty or missing applicationName falls back to "/", so _applicationName is never
			// null or empty after Initialize.
			if (string.IsNullOrEmpty(_applicationName))
				_applicationName = "/";
			// Each recognized key is removed once it has been read, so config ends up holding only
			// the attributes this method does not consume.
			config.Remove("applicationName");
			
			// Initialize _useStoredProcedure
			string _useStoredProcedureStr = config["useStoredProcedure"];			
			// The flag has no default. It must be present and non-empty in the configuration, or
			// initialization stops here.
			if (String.IsNullOrEmpty(_useStoredProcedureStr))
				throw new ProviderException("Empty or missing useStoredProcedure");
			
				// Convert.ToBoolean accepts only "true" or "false", in any case and with
				// surrounding whitespace. Any other non-empty text, such as "1" or "yes", throws
				// FormatException here, not ProviderException.
				_useStoredProcedure = Convert.ToBoolean(config["useStoredProcedure"]);
			config.Remove("useStoredProcedure");
			
			// Initialize _connectionString
			_connectionString = config["connectionString"];    
            // Both connection keys are removed before either is checked, so they are consumed even
            // when the other one wins. A non-empty inline connectionString takes precedence, and
            // connectionStringName is then ignored without being validated.
            config.Remove("connectionString");
			string connection = config["connectionStringName"];			
            config.Remove("connectionStringName");     
			// This fallback runs only when no inline string was given. The named entry must exist
			// in DataRepository.ConnectionStrings, or ProviderException is thrown.
			if (string.IsNullOrEmpty(_connectionString))
			{
				// Throw an exception if connection is null or empty
				if (String.IsNullOrEmpty(connection))
					throw new ProviderException("Empty or missing connectionStringName");

				// Throw an exception if the connection string is not configured
				if (DataRepository.ConnectionStrings[connection] == null)
					throw new ProviderException("Missing connection string");

				// Initialize _connectionString
				_connectionString = DataRepository.ConnectionStrings[connection].ConnectionString;                                   
			}
			
			// Throw an exception if _connectionString is empty
			if (string.IsNullOrEmpty(_connectionString))
				throw new ProviderException("Empty connection string");
			// Initialize _providerInvariantName
			_providerInvariantName = config["providerInvariantName"];			
			// The invariant name is required and has no default. On failure the key stays in
			// config, because the removal below is never reached.
			if (String.IsNullOrEmpty(_providerInvariantName))
				throw new ProviderException("Empty or missing providerInvariantName");
			
			// After this removal, every attribute this method reads has been taken out of config
			// on success.
			config.Remove("providerInvariantName");
			
		}//end Initialize
		
		/// <summary>
		/// Creates a TransactionManager instance from the <see cref="ConnectionString"/> property and bound to the current provider.
		/// </summary>
		/// <returns>The <see cref="TransactionManager"/> instance.</returns>
		public override TransactionManager CreateTransaction()
		{
			// Each call builds a new manager from the current connection string. A value assigned
			// through ConnectionString after Initialize therefore reaches new transactions but not
			// the cached stores.
			return new TransactionManager(_connectionString);
		}

		#endregion
		#region Properties
		
		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedures or not.
		/// </summary>
		/// <value><c>true</c> if stored procedures are used; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			// This setter changes only later reads of the flag. Stores created before the change
			// keep the value they were built with.
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString;}
			// Assigning here skips the validation done in Initialize, so null or empty text is
			// accepted and fails only when a command is run.
			set {_connectionString = value;}
		}
				
		/// <summary>
		/// Gets or sets the ado.net provider invariant name to use.
		/// </summary>
		/// <value>The provider invariant name.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		
		/// <summary>
		/// Gets a value indicating whether this data access provider supports transactions or not.
		/// </summary>
		/// <value>
		/// <c>true</c> if this data access provider supports transactions; otherwise, <c>false</c>.
		/// </value>
		public override bool IsTransactionSupported
		{
			// Always true for this provider, so callers may rely on CreateTransaction and the
			// transactional overloads.
			get { return true; }
		}
		#endregion

	#region LanguageProvider
		private SqlLanguageProvider innerSqlLanguageProvider;
		
		/// <summary>
		/// Gets the current <see cref="LanguageProviderBase"/>.
		/// </summary>
		/// <value>The <see cref="LanguageProviderBase"/> object to access the <c>Language</c> table.</value>
		public override LanguageProviderBase LanguageProvider
		{
			get
			{
				// Double-checked creation. The outer test skips the lock once the store exists.
				// The inner test under the lock stops two threads that both saw null from each
				// building a separate store.
				if (innerSqlLanguageProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlLanguageProvider == null)
							innerSqlLanguageProvider = new SqlLanguageProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlLanguageProvider;
			}
		}
		
		/// <summary>
		/// Gets the sql language provider.
		/// </summary>
		/// <value>The sql language provider.</value>
		public SqlLanguageProvider SqlLanguageProvider
		{
			// The overridden getter in this sealed class only ever creates a SqlLanguageProvider,
			// so this cast does not yield null.
			get {return LanguageProvider as SqlLanguageProvider;}
		}	
		#endregion
		
	#region LocalizedNameProvider
		private SqlLocalizedNameProvider innerSqlLocalizedNameProvider;
		
		/// <summary>
		/// Gets the current <see cref="LocalizedNameProviderBase"/>.
		/// </summary>
		/// <value>The <see cref="LocalizedNameProviderBase"/> object to access the <c>LocalizedName</c> table.</value>
		public override LocalizedNameProviderBase LocalizedNameProvider
		{
			get
			{
				if (innerSqlLocalizedNameProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlLocalizedNameProvider == null)
							innerSqlLocalizedNameProvider = new SqlLocalizedNameProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlLocalizedNameProvider;
			}
		}
		
		/// <summary>
		/// Gets the sql localized name provider.
		/// </summary>
		/// <value>The sql localized name provider.</value>
		public SqlLocalizedNameProvider SqlLocalizedNameProvider
		{
			get {return LocalizedNameProvider as SqlLocalizedNameProvider;}
		}	
		#endregion
		
	#region ResourceTypeProvider
		private SqlResourceTypeProvider innerSqlResourceTypeProvider;
		
		/// <summary>
		/// Gets the current <see cref="ResourceTypeProviderBase"/>.
		/// </summary>
		/// <value>The <see cref="ResourceTypeProviderBase"/> object to access the <c>ResourceType</c> table.</value>
		public override ResourceTypeProviderBase ResourceTypeProvider
		{
			get
			{
				if (innerSqlResourceTypeProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlResourceTypeProvider == null)
							innerSqlResourceTypeProvider = new SqlResourceTypeProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlResourceTypeProvider;
			}
		}
		
		/// <summary>
		/// Gets the sql resource type provider.
		/// </summary>
		/// <value>The sql resource type provider.</value>
		public SqlResourceTypeProvider SqlResourceTypeProvider
		{
			get {return ResourceTypeProvider as SqlResourceTypeProvider;}
		}	
		#endregion
		
	#region ResourceProvider
		private SqlResourceProvider innerSqlResourceProvider;
		
		/// <summary>
		/// Gets the current <see cref="ResourceProviderBase"/>.
		/// </summary>
		/// <value>The <see cref="ResourceProviderBase"/> object to access the <c>Resource</c> table.</value>
		public override ResourceProviderBase ResourceProvider
		{
			get
			{
				if (innerSqlResourceProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlResourceProvider == null)
							innerSqlResourceProvider = new SqlResourceProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlResourceProvider;
			}
		}
		
		/// <summary>
		/// Gets the sql resource provider.
		/// </summary>
		/// <value>The sql resource provider.</value>
		public SqlResourceProvider SqlResourceProvider
		{
			get {return ResourceProvider as SqlResourceProvider;}
		}	
		#endregion
		
	#region CategoryProvider
		private SqlCategoryProvider innerSqlCategoryProvider;
		
		/// <summary>
		/// Gets the current <see cref="CategoryProviderBase"/>.
		/// </summary>
		/// <value>The <see cref="CategoryProviderBase"/> object to access the <c>Category</c> table.</value>
		public override CategoryProviderBase CategoryProvider
		{
			get
			{
				if (innerSqlCategoryProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlCategoryProvider == null)
							innerSqlCategoryProvider = new SqlCategoryProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlCategoryProvider;
			}
		}
		
		/// <summary>
		/// Gets the sql category provider.
		/// </summary>
		/// <value>The sql category provider.</value>
		public SqlCategoryProvider SqlCategoryProvider
		{
			get {return CategoryProvider as SqlCategoryProvider;}
		}	
		#endregion
		
	#region ResourcePerCategoryProvider
		private SqlResourcePerCategoryProvider innerSqlResourcePerCategoryProvider;
		
		/// <summary>
		/// Gets the current <see cref="ResourcePerCategoryProviderBase"/>.
		/// </summary>
		/// <value>The <see cref="ResourcePerCategoryProviderBase"/> object to access the <c>ResourcePerCategory</c> table.</value>
		public override ResourcePerCategoryProviderBase ResourcePerCategoryProvider
		{
			get
			{
				if (innerSqlResourcePerCategoryProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlResourcePerCategoryProvider == null)
							innerSqlResourcePerCategoryProvider = new SqlResourcePerCategoryProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlResourcePerCategoryProvider;
			}
		}
		
		/// <summary>
		/// Gets the sql resource per category provider.
		/// </summary>
		/// <value>The sql resource per category provider.</value>
		public SqlResourcePerCategoryProvider SqlResourcePerCategoryProvider
		{
			get {return ResourcePerCategoryProvider as SqlResourcePerCategoryProvider;}
		}	
		#endregion
		
	#region ImportProvider
		private SqlImportProvider innerSqlImportProvider;
		
		/// <summary>
		/// Gets the current <see cref="ImportProviderBase"/>.
		/// </summary>
		/// <value>The <see cref="ImportProviderBase"/> object to access the <c>Import</c> view.</value>
		public override ImportProviderBase ImportProvider
		{
			get
			{
				if (innerSqlImportProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlImportProvider == null)
							innerSqlImportProvider = new SqlImportProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlImportProvider;
			}
		}
		
		/// <summary>
		/// Gets the sql import provider.
		/// </summary>
		/// <value>The sql import provider.</value>
		public SqlImportProvider SqlImportProvider
		{
			get {return ImportProvider as SqlImportProvider;}
		}	
		#endregion
		
	#region CategoryWithLocalizedNameProvider
		private SqlCategoryWithLocalizedNameProvider innerSqlCategoryWithLocalizedNameProvider;
		
		/// <summary>
		/// Gets the current <see cref="CategoryWithLocalizedNameProviderBase"/>.
		/// </summary>
		/// <value>The <see cref="CategoryWithLocalizedNameProviderBase"/> object to access the <c>CategoryWithLocalizedName</c> view.</value>
		public override CategoryWithLocalizedNameProviderBase CategoryWithLocalizedNameProvider
		{
			get
			{
				if (innerSqlCategoryWithLocalizedNameProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlCategoryWithLocalizedNameProvider == null)
							innerSqlCategoryWithLocalizedNameProvider = new SqlCategoryWithLocalizedNameProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
					}
				}
				return innerSqlCategoryWithLocalizedNameProvider;
			}
		}
		
		/// <summary>
		/// Gets the sql category with localized name provider.
		/// </summary>
		/// <value>The sql category with localized name provider.</value>
		public SqlCategoryWithLocalizedNameProvider SqlCategoryWithLocalizedNameProvider
		{
			get {return CategoryWithLocalizedNameProvider as SqlCategoryWithLocalizedNameProvider;}
		}	
		#endregion
		
#region ExecuteNonQuery Methods
		/// <summary>
		/// Executes the non query using the Sql DataProvider.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{				
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The stored procedure's parameters are discovered and the values are assigned in
			// positional order. The number of values must match the procedure's parameters, or the
			// call throws.
			return _SqlDatabase.ExecuteNonQuery(storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the non query using the Sql DataProvider.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The command is run on the transaction's own connection, so the transaction manager
			// must not be null and must hold an open transaction. A null manager throws
			// NullReferenceException.
			return _SqlDatabase.ExecuteNonQuery(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the non query using the Sql DataProvider.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override void ExecuteNonQuery(DbCommand commandWrapper)
		{				
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// No transaction is used. The database object opens a connection for this one command
			// and releases it afterwards, and any row count is discarded.
			_SqlDatabase.ExecuteNonQuery(commandWrapper);
		}
		
		/// <summary>
		/// Executes the non query using the Sql DataProvider.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The command joins the transaction of the manager, so it must have been built for the
			// same server as that transaction.
			_SqlDatabase.ExecuteNonQuery(commandWrapper, transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes the non query using the Sql DataProvider.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The command type decides whether commandText is read as SQL text or as a stored
			// procedure name.
			return _SqlDatabase.ExecuteNonQuery(commandType, commandText);
		}
		
		/// <summary>
		/// Executes the non query using the Sql DataProvider.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>The number of rows affected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// This overload uses the manager's own database object rather than a new one built
			// from this provider's connection string.
			return _Database.ExecuteNonQuery(transactionManager.TransactionObject, commandType, commandText);
		}	
		#endregion
#region ExecuteReader Methods
		/// <summary>
		/// Executes the query using the Sql DataProvider and return an <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public override IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// Outside a transaction the reader holds an open connection that is closed only when
			// the reader is closed. The caller must dispose it.
			return _SqlDatabase.ExecuteReader(storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider within a transaction and return an <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// Inside a transaction the connection belongs to the manager and stays open after the
			// reader is closed. The reader must be closed before another command runs on that
			// transaction.
			return _Database.ExecuteReader(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider and return an <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public override IDataReader ExecuteReader(DbCommand commandWrapper)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The caller owns the returned reader and must close it to release the connection it
			// keeps open.
			return _SqlDatabase.ExecuteReader(commandWrapper);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider within a transaction and return an <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			return _Database.ExecuteReader(commandWrapper, transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider and return an <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>		
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public override IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The caller owns this reader as well. Leaving it open keeps its connection out of the
			// pool.
			return _SqlDatabase.ExecuteReader(commandType, commandText);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider within a transaction and return an <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>An <see cref="IDataReader"/> object.</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// This reader runs on the transaction's connection, so it must be closed before commit
			// or rollback.
			return _Database.ExecuteReader(transactionManager.TransactionObject, commandType, commandText);
		}	
		#endregion
#region ExecuteDataSet Methods
		/// <summary>
		/// Executes the query using the Sql DataProvider and return a <see cref="DataSet"/>.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>An <see cref="DataSet"/> object.</returns>
		public override DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The whole result is loaded into memory and the connection is released before the
			// method returns, so no cleanup is left to the caller.
			return _SqlDatabase.ExecuteDataSet(storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider within a transaction and return a <see cref="DataSet"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>An <see cref="DataSet"/> object.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// The result is fully buffered, but the work stays inside the manager's transaction
			// until that transaction is committed or rolled back.
			return _Database.ExecuteDataSet(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider and return a <see cref="DataSet"/>.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>An <see cref="DataSet"/> object.</returns>
		public override DataSet ExecuteDataSet(DbCommand commandWrapper)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// Each result set of the command becomes its own table in the returned DataSet.
			return _SqlDatabase.ExecuteDataSet(commandWrapper);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider within a transaction and return a <see cref="DataSet"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>An <see cref="DataSet"/> object.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// The command is bound to the manager's transaction before it runs.
			return _Database.ExecuteDataSet(commandWrapper, transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider and return a <see cref="DataSet"/>.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>An <see cref="DataSet"/> object.</returns>
		public override DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// Results are buffered in the same way as the stored-procedure overload.
			return _SqlDatabase.ExecuteDataSet(commandType, commandText);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider within a transaction and return a <see cref="DataSet"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>An <see cref="DataSet"/> object.</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// The command text runs within the manager's transaction through the manager's
			// database object.
			return _Database.ExecuteDataSet(transactionManager.TransactionObject, commandType, commandText);
		}	
		#endregion

		#region ExecuteScalar Methods
		/// <summary>
		/// Executes the query using the Sql DataProvider.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>The first column of the first row in the result set, or a null reference if the result set is empty.</returns>
		public override object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// An empty result gives null, while a first column holding SQL NULL gives
			// DBNull.Value. Callers have to test for both.
			return _SqlDatabase.ExecuteScalar(storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>The first column of the first row in the result set, or a null reference if the result set is empty.</returns>
		public override object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// The null and DBNull rules are the same as outside a transaction. Only the connection
			// and transaction differ.
			return _Database.ExecuteScalar(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>The first column of the first row in the result set, or a null reference if the result set is empty.</returns>
		public override object ExecuteScalar(DbCommand commandWrapper)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The command runs on its own short-lived connection, and only the first column of the
			// first row is returned.
			return _SqlDatabase.ExecuteScalar(commandWrapper);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider within a transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>The first column of the first row in the result set, or a null reference if the result set is empty.</returns>
		public override object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// The command is bound to the manager's transaction before it runs.
			return _Database.ExecuteScalar(commandWrapper, transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>The first column of the first row in the result set, or a null reference if the result set is empty.</returns>
		public override object ExecuteScalar(CommandType commandType, string commandText)
		{
			// Create a Database object
			SqlDatabase _SqlDatabase = new SqlDatabase(_connectionString);
			// The command type decides how commandText is read, as with the other text overloads.
			return _SqlDatabase.ExecuteScalar(commandType, commandText);
		}
		
		/// <summary>
		/// Executes the query using the Sql DataProvider within a transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object, used for executing database commands within a transaction.</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>The first column of the first row in the result set, or a null reference if the result set is empty.</returns>
		public override object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Create a Database object
			Database _Database = transactionManager.Database;
			// This overload uses the manager's database object, so the manager must not be null.
			return _Database.ExecuteScalar(transactionManager.TransactionObject, commandType, commandText);
		}
		#endregion
	}//End Class
} // end namespace
