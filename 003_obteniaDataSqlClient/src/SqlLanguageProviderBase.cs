using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;

using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;

#region obtenia.Data.SqlClient.SqlLanguageProviderBase
namespace obtenia.Data.SqlClient
{	
	/// <summary>
	/// This class is the base class for any <see cref="LanguageProviderBase"/> implementation.
	/// It exposes methods to access a SQL-based datasource based on the <see cref="Database"/> type.
	/// </summary>
	public abstract class SqlLanguageProviderBase : LanguageProviderBase
	{
		#region Private Members
		
		private string _connectionString;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
		
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlLanguageProviderBase"/> instance.
		/// </summary>
		public SqlLanguageProviderBase()
		{
		}

		/// <summary>
		/// Creates a new <see cref="obtenia.Data.SqlClient.SqlLanguageProviderBase"/> instance using
		/// the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">A boolean value indicating whether to use a stored procedure or inline text within the ADO.NET command object.
		///  Specify <c>true</c> to use a stored procedure; otherwise <c>false</c>.</param>
		/// <param name="providerInvariantName">The provider name for the given ADO.NET Data Provider library's invariant name.</param>
		public SqlLanguageProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			this.UseStoredProcedure = useStoredProcedure;
			this.ProviderInvariantName = providerInvariantName;
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string to the database.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// Gets or sets a boolean value whether to use stored procedure or not.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which is used to access the database.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}

		#endregion

		#region obtenia.Data.Bases.LanguageProviderBase Methods
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Uses the stored procedure <c>usp_Language_Delete</c>.
		/// </remarks>
		/// <exception cref="System.ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override bool Delete(TransactionManager transactionManager, System.Int32 id)
		{
			int results = 0;
			SqlDatabase database = new SqlDatabase(_connectionString);				
					
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_Delete", UseStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, id);
			
			OnDataRequesting(new CommandEventArgs(dbCommand, "Delete"));		
		
			if(transactionManager != null)
			{
				// execute command
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				// execute command
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			// The tracking entry is removed even when no row was deleted, so a later lookup cannot
			// return the cached copy of a removed row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the type and the primary key, and must match the key used
				// when the entity was tracked.
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(Language), id);
				EntityManager.StopTracking(entityKey);
			}
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			
			// return boolean indicating outcome of execution
			if ( results == 0 )
			{
				return false;
			}
			else
			{			
				dbCommand= null;
				return Convert.ToBoolean(results);
			}
			
		}
	
		
		
		/// <summary>
		///		Finds Languages records using dynamic SQL.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria to find the satisfying rows.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>Returns a typed collection of Language objects.</returns>
		/// <remarks>
		/// Operators must be capitalized (AND, OR)
		/// String values must be seperated by single quotes "'"
		/// </remarks>
		/// <exception cref="System.ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override TList<Language> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// A count of -1 means the total is unknown. It stays -1 when the procedure returns no
			// second result set with the total.
			count = -1;

			// A where clause containing a semicolon is not run at all. The caller gets an empty
			// list and a count of -1.
			if ( whereClause.IndexOf(";") > -1 )
			{
				return new TList<Language>();
			}

			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_Find", UseStoredProcedure);
			// set the stored procedure paramter
			bool searchUsingOR = false;
			// Any " OR " switches the whole search to OR matching. The procedure cannot mix AND
			// and OR parts.
			if ( whereClause.IndexOf(" OR ") > 0 )
			{
				searchUsingOR = true;
			}
			// @Id and @Name default to DBNull, so a column not named in the clause is not used as
			// a filter.
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@Name", DbType.String, System.DBNull.Value);
			
			// Only upper-case " AND " and " OR " with surrounding spaces act as separators. A
			// lower-case "and" stays inside a part and makes that part unrecognised.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause is lower-cased before it is split, so the name value reaches @Name
			// in lower case.
			string[] parts = whereClause.ToLower().Split('|');

			char[] split = new char[1]{'='};
			char[] trimChar = new char[1]{'\''};
			foreach ( string s in parts ) 
			{
				// The trailing space or "=" keeps a column that merely starts with "id" from
				// matching. For example, "Id = 5" becomes "id = 5", then " = 5" after removing two
				// characters, and finally "5" once the "=" and the quotes are trimmed.
				if ( s.Trim().StartsWith("id ") || s.Trim().StartsWith("id="))
				{
					database.SetParameterValue(dbCommand, "@Id", s.Trim().Remove(0, 2).Trim().TrimStart(split).Trim().Trim(trimChar));
				}
				else if ( s.Trim().StartsWith("name ") || s.Trim().StartsWith("name="))
				{
					// For example, "Name = 'English'" becomes "name = 'english'", then " =
					// 'english'", and finally "english".
					database.SetParameterValue(dbCommand, "@Name", s.Trim().Remove(0, 4).Trim().TrimStart(split).Trim().Trim(trimChar));
				}
				else
				{
					// Any other column aborts the search before the command runs or any event is
					// raised. Parameters already set are discarded with the command.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}

			IDataReader reader = null;
			TList<Language> entityTList = new TList<Language>();
			
			try
			{
				// Handlers receive the command with all parameters already set, before it is
				// executed.
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", entityTList));
								
				// With a transaction manager the command runs on its connection and transaction.
				// Otherwise the database object opens and uses its own connection.
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// Paging is applied while reading. The reader yields every matching row and Fill
				// keeps only pageLength of them, starting at start.
				Fill(reader, entityTList, start, pageLength);			
				
				// get the count out
				if ( reader.NextResult() )
				{
					// get the total count of rows
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", entityTList));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close(); 
				}
				
				dbCommand=null;
			}
			
			// return collection
			return entityTList;
		}

		
		
		/// <summary>
		///		Finds Languages records using Filter Paramerers.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <c>FilterParameter</c> objects.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>Returns a typed collection of Language objects.</returns>
		/// <remarks>This overridden Find method takes additional FilterParameter collection as argument</remarks>
		public override TList<Language> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParams = null;
			// A null collection means no filter, so the dynamic command selects every row.
			if ( parameters == null )
			{
				sqlFilterParams = new SqlFilterParameterCollection();
			}
			else
			{
				sqlFilterParams  = parameters.GetParameters();
			}

			SqlDatabase database = new SqlDatabase(_connectionString);

			// The command text is built from the filters, sort order and page bounds. The filter
			// values themselves are added as parameters below, in the same order.
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_Find_Dynamic", typeof(LanguageColumn), sqlFilterParams, orderBy, start , pageLength);
			
			for(int i=0;i < sqlFilterParams.Count; i++)
			{
				SqlFilterParameter filter = sqlFilterParams[i];
				database.AddInParameter(dbCommand, filter.Name, filter.DbType, filter.GetValue());
			}
			
			TList<Language> entityTList = new TList<Language>();
			IDataReader reader = null;

			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", entityTList));			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// The dynamic command already returns just the requested page, so every row it
				// yields is kept. The count falls back to the page size when no total is returned.
				Fill(reader, entityTList, 0, Int32.MaxValue);
				count = entityTList.Count;
				// get the count out
				if ( reader.NextResult() )
				{
					// get the total count of rows
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", entityTList));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close(); 
				}
				
				dbCommand=null;
			}

			// return collection
			return entityTList;
		}

		
		
		/// <summary>
		///		Gets All Languages as a <see cref="obtenia.Entities.TList{Language}"/>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>A <see cref="obtenia.Entities.TList{Language}"/> object.</returns>
		/// <remarks>
		/// Uses the stored procedure <c>usp_Language_Get_List</c>.
		/// </remarks>
		/// <exception cref="System.ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override TList<Language> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{		
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_Get_List", UseStoredProcedure);

			IDataReader reader = null;
			TList<Language> entityTList = new TList<Language>();

			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", entityTList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				Fill(reader, entityTList, start, pageLength);
				count = -1;

				// get the count out
				if ( reader.NextResult() )
				{
					// get the total count of rows
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", entityTList));
			}
			finally
			{
				if (reader!= null)
				{
					reader.Close(); 
				}
				
				dbCommand = null;
			}
			
			// return collection
			return entityTList;		
		}
		
		
		
		/// <summary>
		///		Gets a page of Language objects. Returns a typed List of Language objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (-Filter).</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Language objects.</returns>		
		/// <remarks>If transactionManager is null, a connection is made to the database using the ConnectionString.</remarks>
		/// <exception cref="ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		/// <remarks>
		/// Uses the stored procedure <c>usp_Language_GetPaged</c>.
		/// </remarks>
		public override TList<Language> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_GetPaged", UseStoredProcedure);
			
			// Only inline text is rewritten. Stored-procedure commands are sent unchanged.
			if ((dbCommand.CommandType == CommandType.Text) && (dbCommand.CommandText != null))
			{
				// Every occurrence of the PAGE_INDEX token gets the same suffix of 8 hex digits
				// from a new GUID. For example, "N" format gives 32 digits and the first 8 are
				// used, so each call's text carries its own name.
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(dbCommand, "@WhereClause",  DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy",  DbType.String, orderBy);
			// start is passed through unchanged as the page index. The server applies the paging,
			// so Fill below keeps every row.
			database.AddInParameter(dbCommand, "@PageIndex",  DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize",  DbType.Int32, pageLength );
			IDataReader reader = null;
			TList<Language> entityTList = new TList<Language>();

			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetPaged", entityTList));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
			Fill(reader, entityTList, 0, Int32.MaxValue);
				// Without a second result set, the count is the number of rows on this page rather
				// than the total.
				count = entityTList.Count;
				
				// get the count out
				if ( reader.NextResult() )
				{
					// get the total count of rows
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", entityTList));
			}
			catch
			{
				// The exception is rethrown unchanged. The finally block still closes the reader.
				throw;
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
				
				dbCommand = null;
			}
			
			return entityTList; 
		}
		
		
		
		/// <summary>
		///		Gets rows from the datasource based on the Id index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>Returns an instance of the <see cref="obtenia.Entities.Language"/> class.</returns>
		/// <remarks>This method overload uses paging.</remarks>
		/// <remarks>If transactionManager is null, a connection is made to the database using the ConnectionString.</remarks>
		/// <remarks>
		/// Uses the stored procedure <c>usp_Language_GetById</c>.
		/// </remarks>
		/// <exception cref="ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override Language GetById(TransactionManager transactionManager, System.Int32 id, int start, int pageLength, out int count)
		{	
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_GetById", UseStoredProcedure);
			
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, id);
			
			IDataReader reader = null;
			TList<Language> entityTList = new TList<Language>();

			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetById", entityTList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// Paging is applied before the uniqueness check below. A start past zero or a
				// pageLength of zero can therefore turn a found row into a null result.
				Fill(reader, entityTList, start, pageLength);
				count = -1;

				// get the count out
				if ( reader.NextResult() )
				{
					// get the total count of rows
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetById", entityTList));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				
				dbCommand = null;
			}

			// One row gives the entity and no rows give null. More than one row means the key is
			// not unique, and a DataException is thrown.
			if (entityTList.Count == 1)
			{
				return entityTList[0];
			}
			else if (entityTList.Count == 0)
			{
			return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}

		
		/// <summary>
		///		Gets rows from the datasource based on the Name index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="name">Name of Language.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>Returns an instance of the <see cref="obtenia.Entities.Language"/> class.</returns>
		/// <remarks>This method overload uses paging.</remarks>
		/// <remarks>If transactionManager is null, a connection is made to the database using the ConnectionString.</remarks>
		/// <remarks>
		/// Uses the stored procedure <c>usp_Language_GetByName</c>.
		/// </remarks>
		/// <exception cref="ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override Language GetByName(TransactionManager transactionManager, System.String name, int start, int pageLength, out int count)
		{	
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_GetByName", UseStoredProcedure);
			
			database.AddInParameter(dbCommand, "@Name", DbType.String, name);
			
			IDataReader reader = null;
			TList<Language> entityTList = new TList<Language>();

			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByName", entityTList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Fill(reader, entityTList, start, pageLength);
				count = -1;

				// get the count out
				if ( reader.NextResult() )
				{
					// get the total count of rows
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByName", entityTList));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				
				dbCommand = null;
			}

			// The same rule applies here: the name must identify at most one row.
			if (entityTList.Count == 1)
			{
				return entityTList[0];
			}
			else if (entityTList.Count == 0)
			{
			return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion
		
	
	#region InsertUpdateDelete
				
		#region BulkInsert

		/// <summary>
		///		Bulk inserts a <c>TList&lt;Language&gt;</c> into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The <c>TList&lt;Language&gt;</c> object being updated.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Language> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// The transaction's connection is reused only while the manager is open. Otherwise the
			// copy uses a connection of its own, outside any transaction.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				// Get a reference to the open connection (guaranteed!)
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;	
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
		    // Timeout in seconds. A copy that runs longer fails.
		    bulkCopy.BulkCopyTimeout = 360;
		    bulkCopy.DestinationTableName = "Language";
		    
		    DataTable dataTable = new DataTable();
		    	    	    
			DataColumn idColumn = dataTable.Columns.Add("id", typeof(System.Int32));
			// Both columns reject nulls here, so an entity with a null Name fails when its row is
			// added to the table, before anything is sent.
			idColumn.AllowDBNull = false;
			DataColumn nameColumn = dataTable.Columns.Add("name", typeof(System.String));
			nameColumn.AllowDBNull = false;

			bulkCopy.ColumnMappings.Add("id", "id");
			bulkCopy.ColumnMappings.Add("name", "name");

			foreach(Language entity in entities)
			{
				// Only entities in the Added state are copied. Unchanged, modified or deleted
				// entities in the list are ignored.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = dataTable.NewRow();
				// The entity's own Id is written as is. Unlike Insert, no server-generated id is
				// read back.
				row["id"] = entity.Id;
				row["name"] = entity.Name;

				dataTable.Rows.Add(row);
			}

			// An empty table, from an empty list or one with no added entities, sends no rows.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// Gives back the connection the copy opened itself; a transaction's connection stays open.
				bulkCopy.Close();
			}

			// States are accepted only after the copy succeeds. If WriteToServer throws, the
			// entities stay Added and can be sent again.
			foreach(Language entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				entity.AcceptChanges();			
			}
		}

		#endregion

		
		#region Insert Methods
			
		/// <summary>
		///		Inserts a <see cref="obtenia.Entities.Language"/> object in the database using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="obtenia.Entities.Language"/> object to insert.</param>
		/// <returns>A boolean true if sucessful otherwise false.</returns>
		/// <remarks>
		/// Uses the Stored Procedure <c>usp_Language_Insert</c>.
		/// </remarks>
		/// <Exception cref="System.ArgumentException">
		/// Error occured in OnDataRequesting, OnDataRequested calls.
		/// </Exception>
		public override System.Boolean Insert(TransactionManager transactionManager, Language entity)
		{		
			SqlDatabase database = new SqlDatabase(_connectionString);		
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_Insert", UseStoredProcedure);
			// @Id is an output parameter of 4 bytes that receives the id assigned by the
			// procedure.
			database.AddOutParameter(dbCommand, "@Id", DbType.Int32, 4);
			database.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(dbCommand, "Insert", entity));

			if (transactionManager != null)
			{
				// execute command
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				// execute command
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
		
			// The procedure must set @Id. A DBNull value makes this cast throw, after the row may
			// already have been written.
			entity.Id = (System.Int32)database.GetParameterValue(dbCommand, "@Id");
			
			// Changes are accepted before the Requested event, so handlers see the entity as
			// unchanged and carrying its new Id. This happens whatever the row count was.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));
			// return boolean indicating outcome of execution
			return (Convert.ToBoolean(results));			
		}
		#endregion
		
		
		#region Update Methods
		
		/// <summary>
		///		Updates a <see cref="obtenia.Entities.Language"/> object in the database using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="obtenia.Entities.Language"/> object to update.</param>
		/// <returns>A boolean true if sucessful otherwise false.</returns>
		/// <remarks>
		/// Uses the Stored Procedure <c>usp_Language_Update</c>.
		/// </remarks>
		/// <Exception cref="System.ArgumentException">
		/// Error occured in OnDataRequesting, OnDataRequested calls.
		/// </Exception>	
		public override System.Boolean Update(TransactionManager transactionManager, Language entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);	
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Language_Update", UseStoredProcedure);
			
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(dbCommand, "Update", entity));

			if (transactionManager != null)
			{
				// execute command
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				// execute command
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
				
			// The tracking entry is dropped even when no row matched, so the next read loads fresh
			// data from the database.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
									
			// The entity is marked unchanged even if zero rows were updated. Only the returned
			// boolean reports that case.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));
			// return boolean indicating outcome of execution
			return (Convert.ToBoolean(results));
		}
		
		#endregion
	#endregion 
	} // end class
} // end namespace
#endregion
