#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Configuration.Provider;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;
#endregion

namespace obtenia.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="LocalizedNameProviderBase"/> implementation.
	/// It exposes properties that can be used copnfigure to provider with tool supplied artifacts.
	/// Enterprise Library Data Access Application Block is used to access the data.
	///</summary>
	public abstract class SqlLocalizedNameProviderBase : LocalizedNameProviderBase
	{	
		#region Declarations

		/// <summary>
		/// Every call builds its own SqlDatabase from this string, so a change takes effect on the
		/// next call.
		/// </summary>
		string _connectionString;
		/// <summary>
		/// Passed to GetCommandWrapper for every fixed-name command. The dynamic Find does not use
		/// it.
		/// </summary>
		bool _useStoredProcedure;
		string _providerInvariantName;

		#endregion
    
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="SqlLocalizedNameProviderBase"/> class. 
		///</summary>
		public SqlLocalizedNameProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlLocalizedNameProviderBase"/> class. 
		///</summary>
		/// <param name="connectionString"> The database connection string.</param>
		/// <param name="useStoredProcedure"> True to use Stored procedure. Otherwise, False.</param>
		/// <param name="providerInvariantName"> Database Provider Invariant Name.</param>
		public SqlLocalizedNameProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>		
		public string ConnectionString
		{
			set { _connectionString = value; }
			get { return _connectionString; }			
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure.
		/// </summary>
		/// <value><c>true</c> if using stored procedure; otherwise, <c>false</c>.</value>		
		public bool UseStoredProcedure
		{
			set { _useStoredProcedure = value; }
			get { return _useStoredProcedure; }			
		}

		/// <summary>
		/// Gets or sets the Database Provider Invariant Name.
		/// </summary>
		/// <value>The Provider Invariant Name.</value>		
		public string ProviderInvariantName
		{
			set { _providerInvariantName = value; }
			get { return _providerInvariantName; }			
		}
		#endregion

		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="id">. Primary Key.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>True if operation is successful; False if not.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 id)
  		{
  			// Each call builds a new SqlDatabase from the connection string. When a transaction
  			// manager is given, the command runs through it instead.
  			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_Delete", _useStoredProcedure);

			database.AddInParameter(dbCommand, "@Id", DbType.Int32, id);			
            // Raised before execution with every parameter already added, so handlers see the
            // final command.
            OnDataRequesting(new CommandEventArgs(dbCommand, "Delete"));
			
			int results = 0;			
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			// Tracking stops for the deleted key even when no row was removed.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(LocalizedName), new object[] { id });
				EntityManager.StopTracking(entityKey);
			}
			
    		OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
    	
			dbCommand = null;
			
			// Zero rows gives false. Convert.ToBoolean turns any other count, negative ones
			// included, into true.
			if (results == 0)
			{
				return false;
			}
			return Convert.ToBoolean(results);
		}


		#endregion Delete Methods
		#region Find Methods

		///<summary>
		///	 Gets rows from the datasource based on a WHERE clause.
		///</summary>
		/// <param name="whereClause">CAUTION! DataSource provider implementation is responsible for sanitizing the WHERE clause.</param>					
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns><see cref="TList&lt;LocalizedName&gt;"/> class.</returns>
		public override TList<LocalizedName> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count must be assigned before the early return. -1 means no total was reported.
			count = -1;
			// A clause with ';' anywhere returns an empty list, leaves count at -1 and never
			// reaches the database. A null clause throws here.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<LocalizedName>();
			}
			
			// only use parameterized proc for simple where clauses
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_Find", _useStoredProcedure);
				
			// check if OR is being used
			bool SearchUsingOR = false;  // default to AND
			// @SearchUsingOR is true for the whole clause once a single " OR " appears past index
			// 0. Terms carry no operator of their own.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				SearchUsingOR = true;
			}
			
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, SearchUsingOR);
			// Columns the clause does not name keep DBNull.
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(dbCommand, "@Name", DbType.String, DBNull.Value);
			database.AddInParameter(dbCommand, "@IdLanguage", DbType.Int32, DBNull.Value);
			// Only upper-case " AND " and " OR " with a space on each side are split on. The split
			// runs before lower-casing, so lower-case separators stay inside one term.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Each term is lower-cased whole, so the value sent for @Name is lower-case too. For
			// example, "Name = 'Abc'" sends "abc".
			string[] stringParameters = whereClause.ToLower().Split(new Char[] {'|'});
			char[] charParameters = new char[]{'='};
			char[] trimChar = new char[]{'\''};
			foreach (string s in stringParameters)
			{
				// The trailing space or '=' in each prefix stops "id" from matching "idlanguage"
				// terms. Example: "id = 5" after Remove(0,2) is " = 5", Trim gives "= 5",
				// TrimStart('=') gives " 5", and the final trims give "5". The Remove counts 2, 4
				// and 10 are the prefix lengths.
				if (s.Trim().StartsWith("id ") || s.Trim().StartsWith("id="))
				{
					database.SetParameterValue(dbCommand, "@Id", s.Trim().Remove(0,2).Trim().TrimStart(charParameters).Trim().Trim(trimChar));
				}
				else if (s.Trim().StartsWith("name ") || s.Trim().StartsWith("name="))
				{
					// Example: "name = 'abc'" becomes "'abc'" after the first trims, and
					// Trim('\'') then gives "abc".
					database.SetParameterValue(dbCommand, "@Name", s.Trim().Remove(0,4).Trim().TrimStart(charParameters).Trim().Trim(trimChar));
				}
				else if (s.Trim().StartsWith("idlanguage ") || s.Trim().StartsWith("idlanguage="))
				{
					database.SetParameterValue(dbCommand, "@IdLanguage", s.Trim().Remove(0,10).Trim().TrimStart(charParameters).Trim().Trim(trimChar));
				}
				else
				{
				  // Any term that names no known column aborts the call before any command runs.
				  // An empty clause also ends here, because "" splits into one empty term.
				  throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
			
			IDataReader reader = null;
			TList<LocalizedName> rows = new TList<LocalizedName>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", rows));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				LocalizedNameProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get the results from output params
				if ( reader.NextResult() && reader.Read() )
				{
					// count changes only when a second result set returns at least one row. The
					// total is read from its first column.
					count = reader.GetInt32(0);
				}
    	
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", rows));
			}
			finally
			{
				if (reader!= null)
				{
					reader.Close();
				}
				dbCommand = null;
			}	
			return rows;		
		}
		
		///<summary>
		///	 Gets rows from the datasource based on a WHERE clause.
		///</summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> object.</param>				
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns><see cref="TList&lt;LocalizedName&gt;"/> class.</returns>
		public override TList<LocalizedName> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection myParams;
			// A null collection means no filter parameters.
			if (parameters == null)
			{
				myParams = new SqlFilterParameterCollection();
			}
			else
			{
				myParams = parameters.GetParameters();
			}

			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_Find_Dynamic", typeof(LocalizedNameColumn), myParams, orderBy, start, pageLength);
		
			// Each filter becomes a command parameter under its own name, matching the collection
			// the command text was built from.
			for (int i=0; i < myParams.Count; i++)
			{
				SqlFilterParameter myParam = myParams[i];
				database.AddInParameter(dbCommand, myParam.Name, myParam.DbType, myParam.GetValue());
			}			

			TList<LocalizedName> rows = new TList<LocalizedName>();
			IDataReader reader = null;			
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", rows));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// start and pageLength were already given to GetCommandWrapper, so every returned
				// row is kept. count defaults to the number of rows read.
				LocalizedNameProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				// get the results from output params
				if ( reader.NextResult() && reader.Read() )
				{
					// A total from a second result set replaces the row count.
					count = reader.GetInt32(0);
				}
    	
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", rows));
			}
			finally
			{
				if (reader!= null)
				{
					reader.Close();
				}
				dbCommand = null;
			}	
			return rows;		
		}
		
		#endregion Find
		
		#region Get By Foreign Key Methods

		#region GetAll
		
		/// <summary> 
		/// 	Gets All rows.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>A <see cref="LocalizedName"/> instance.</returns>
		public override TList<LocalizedName> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// map the SP to a DbCommand
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_Get_List", _useStoredProcedure);

			// execute the command			
			IDataReader reader = null;
			TList<LocalizedName> rows = new TList<LocalizedName>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", rows));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				LocalizedNameProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get the results from output params
				count = -1;
				// Without a second result set count stays -1, unlike GetPaged, which falls back to
				// rows.Count.
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
    	
				OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", rows));
			}
			finally
			{
				if (reader!= null)
				{
					reader.Close();
				}
				dbCommand = null;
			}
			
			return rows;
				
		}
		#endregion

		#region GetPaged
		
		/// <summary> 
		/// 	Gets paged rows.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the WHERE Clause of the query.</param>
		/// <param name="orderBy">Specifies the ORDER BY Clause of the query.</param>
		/// <param name="start">The index at which to begin retrieving rows intended for non-SQL Server .</param>
		/// <param name="pageLength">The number of rows to retrieve intended for non-SQL Server use.</param>
		/// <param name="count">The out parameter that specifies the Count Variable intended for non-SQL Server use.</param>
		/// <returns>A <see cref="LocalizedName"/> instance.</returns>
		public override TList<LocalizedName> GetPaged(TransactionManager transactionManager, String whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// map the SP to a DbCommand
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_GetPaged", _useStoredProcedure);

			// For SqlClient, take over preparing the result set
			if (dbCommand.CommandType == CommandType.Text && dbCommand.CommandText != null)
			{
				// place the parts of the command
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex and pageLength as @PageSize. Fill then keeps every row
			// returned, from 0 to Int32.MaxValue.
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
			
			// execute the command			
			IDataReader reader = null;
			TList<LocalizedName> rows = new TList<LocalizedName>();
			
			try
			{
                OnDataRequesting(new CommandEventArgs(dbCommand, "GetPaged", rows));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				LocalizedNameProviderBaseCore.Fill(reader, rows, 0, Int32.MaxValue);
				
				// get the results from output params
				count = rows.Count;
				// If no second result set arrives, count stays at rows.Count rather than -1.
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
    	
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", rows));
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if (reader!= null)
				{
					reader.Close();
				}
				dbCommand = null;
			}
			
			return rows;
		}
		#endregion

		#region GetByIdLanguage

		/// <summary> 
		/// 	Gets rows from the DataSource based on the Idlanguage foreign key.
		/// </summary>	
		/// <param name="idLanguage"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>A <see cref="LocalizedName"/> instance.</returns>
		public override TList<LocalizedName> GetByIdLanguage(TransactionManager transactionManager, System.Int32 idLanguage, int start, int pageLength, out int count)
		{
			// map the SP to a DbCommand
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_GetByIdLanguage", _useStoredProcedure);

			database.AddInParameter(dbCommand, "@IdLanguage", DbType.Int32, idLanguage);							

			// execute the command			
			IDataReader reader = null;
			TList<LocalizedName> rows = new TList<LocalizedName>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByIdLanguage", rows));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				LocalizedNameProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get the results from output params
				count = -1;
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
    	
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByIdLanguage", rows));
			}
			finally
			{
				if (reader!= null)
				{
					reader.Close();
				}
				dbCommand = null;
			}
			
			return rows;
		}
		#endregion

		#endregion Get By Foreign Key Methods

		#region Get By Index Methods
		  
		#region GetById
		
		/// <summary> 
		/// 	Gets a row from the datasource based on the primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id"></param>
		/// <returns>Returns an instance of the <see cref="LocalizedName"/> class.</returns>
		public override LocalizedName GetById(TransactionManager transactionManager, System.Int32 id, int start, int pageLength, out int count)
		{
			// map the SP to a DbCommand
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_GetById", _useStoredProcedure);

			database.AddInParameter(dbCommand, "@Id", DbType.Int32, id);							

			// execute the command			
			IDataReader reader = null;
			TList<LocalizedName> rows = new TList<LocalizedName>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetById", rows));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				LocalizedNameProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get the results from output params
				count = -1;
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
    	
				OnDataRequested(new CommandEventArgs(dbCommand, "GetById", rows));
			}
			finally
			{
				if (reader!= null)
				{
					reader.Close();
				}
				dbCommand = null;
			}
			
			// One row is the match and no rows gives null. More than one row throws DataException.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			if (rows.Count == 0)
			{
				return null;
			}
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion GetById
		
		#endregion

		#region Bulk Insert Methods

		///<summary>
		/// An alternative or substitute to inserting a large set of records into a database which can be time consuming.
		/// Adds multiple records to a table in the database.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities"><see cref="LocalizedName">LocalizedName</see> class.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<LocalizedName> entities)
        {
            //uses the SqlBulkCopy object to efficiently load the database
            
            SqlBulkCopy bulkCopy = null; 
            
            // With an open transaction manager the copy joins its connection and transaction, so
            // it commits or rolls back with them. Otherwise SqlBulkCopy opens its own connection
            // from the connection string.
            if(transactionManager != null && transactionManager.IsOpen)
            {
            	// create SqlBulkCopy object using existing SqlConnection and SqlTransaction
	            SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
	            // Both values come from 'as' casts, so a non-SqlClient connection or transaction
	            // yields null here.
	            SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
	            // CheckConstraints makes the server check constraints during the copy, which
	            // SqlBulkCopy skips by default.
	            bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
            }
            else
            {
	            // create SqlBulkCopy object using connection String
                bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
            }
            
            // configure timeout
			bulkCopy.BulkCopyTimeout = 360;
			// The timeout above is in seconds.
			bulkCopy.DestinationTableName = "LocalizedName";

            // lets map the datatable to the sql table
			DataTable dt = new DataTable();
		
			// AllowDBNull false makes the DataTable reject DBNull in these columns before anything
			// reaches the server.
			DataColumn col = dt.Columns.Add("id", typeof(System.Int32));
			col.AllowDBNull = false;
			DataColumn col2 = dt.Columns.Add("name", typeof(System.String));
			col2.AllowDBNull = false;
			DataColumn col3 = dt.Columns.Add("idLanguage", typeof(System.Int32));
			col3.AllowDBNull = false;
			
			// Source names are the DataTable columns and destination names are the table columns.
			// Both must change together.
			bulkCopy.ColumnMappings.Add("id", "id");
			bulkCopy.ColumnMappings.Add("name", "name");
			bulkCopy.ColumnMappings.Add("idLanguage", "idLanguage");
		
				
			DataRow row;            
			foreach(LocalizedName entity in entities)
			{
				// Only entities in the Added state are copied. All others are skipped without
				// error.
				if (entity.EntityState == EntityState.Added)
				{
					row = dt.NewRow();
					
		// write each property
					
					row["id"] = entity.Id;
					row["name"] = entity.Name;
					row["idLanguage"] = entity.IdLanguage;
					
					dt.Rows.Add(row);
				}
				
			}

			// perform the bulk insert
			try
			{
				// If the copy throws, the loop below is never reached, so the entities stay Added.
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				// Gives back the connection the copy opened itself; a transaction's connection stays open.
				bulkCopy.Close();
			}
			
			// cleanup
		    foreach(LocalizedName entity in entities)
		    {
		       // Only Added entities are accepted, the same set that was copied. Ids are not read
		       // back from the server.
		       if (entity.EntityState == EntityState.Added)
		       {
		       		entity.AcceptChanges();
		       }
		    }
		}
		#endregion Bulk Insert Methods

		#region Insert Methods

		///<summary>
		/// Inserts a LocalizedName object into the database.
		/// Right after a successful insert, the <see cref="LocalizedName"/> Primary Key property is thereafter synchronized with the inserted row by the specified underlying Data Access technology.
		///</summary>
		/// <remarks>
		/// <para>This method will synchronize all modified (dirty) properties within the object in a single database operation.
		/// </para>
		/// <para>
		/// After a successful execution of this method, the "dirty properties" collection will be cleared. 
		/// Additionally, should there be any exceptions or errors thrown, the dirty property collection
		/// reset any modified properties to their original value.
		/// </para>
		/// </remarks>
		/// <param name="entity">The object to synchronized.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		/// <exception cref="EntityNotFoundException">If all the primary key properties are not set.</exception>
		/// <exception cref="SqlException">If any constraint database errors.</exception>
		public override bool Insert(TransactionManager transactionManager, LocalizedName entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_Insert", _useStoredProcedure);
 		  // @Id is an output parameter of size 4, matching Int32. Its value is read after
 		  // execution.
 		  database.AddOutParameter(dbCommand, "@Id", DbType.Int32, 4);
			database.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
			database.AddInParameter(dbCommand, "@IdLanguage", DbType.Int32, entity.IdLanguage);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(dbCommand, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
            
            // The cast throws if @Id comes back as DBNull.
            object pkId = (int) database.GetParameterValue(dbCommand, "@Id");
            entity.Id = (int) pkId;
            		
			// Changes are accepted only after the new key is on the entity. This happens before
			// OnDataRequested, so handlers see an unchanged entity.
			entity.AcceptChanges();
    	
			OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));
			// Any non-zero result counts as success, negative ones included.
			return Convert.ToBoolean(results);
		}

		#endregion Insert Methods

		#region Update Methods
		
		///<summary>
		/// Updates an existing row in the DataSource with the primary key of the LocalizedName object specified.
		///</summary>
		/// <param name="entity">The object to synchronize.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		/// <exception cref="EntityNotFoundException">If all the primary key properties are not set.</exception>
		public override bool Update(TransactionManager transactionManager, LocalizedName entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
				database, "dbo.usp_LocalizedName_Update", _useStoredProcedure);

			database.AddInParameter(dbCommand, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
			database.AddInParameter(dbCommand, "@IdLanguage", DbType.Int32, entity.IdLanguage);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(dbCommand, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}			
			
			// Tracking stops no matter how many rows changed.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The entity is marked unchanged even when no row matched. Only the return value shows
			// that.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));
			return Convert.ToBoolean(results);
		}

		#endregion Update Methods
	}
}
