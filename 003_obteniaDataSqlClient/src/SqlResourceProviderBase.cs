#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections.Generic;
using System.Xml.Xsl;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;
#endregion

namespace obtenia.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the <see cref="obtenia.Data.Bases.ResourceProviderBase"/> class that accesses
	/// the underlying data source using SQL as the access method.
	/// </summary>
	public abstract class SqlResourceProviderBase : ResourceProviderBase
	{
		#region Private Variables

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructors
		/// <summary>
		/// All three settings stay null/false until set through the properties. Every data method
		/// builds its SqlDatabase from ConnectionString, so it must be set first.
		/// </summary>
		public SqlResourceProviderBase()
		{
		}
		
		/// <summary>
		/// The values are stored as given, without validation. A null or invalid connection string
		/// fails only when a method runs.
		/// </summary>
		public SqlResourceProviderBase
		(
			string connectionString,
			bool useStoredProcedure,
			string providerInvariantName
		)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

        #region Properties

		/// <summary>
		///	Gets or sets the connectionString used to connect to the data source.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; } 
			set { _connectionString = value; }
		}
		
		/// <summary>
		///	Gets or sets a boolean value that represents whether the underlying datasource is accessed using stored procedures or inline parameterized 
		/// sql.
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure;}
			set{ _useStoredProcedure = value;}
		}
		
		/// <summary>
		///	Gets or sets the ProviderInvariantName
		/// </summary>
		public string ProviderInvariantName
		{
		    get {return _providerInvariantName;}
		    set {_providerInvariantName = value;}
		}   
	    
		#endregion
	   
		#region Custom Methods

		/// <summary>
		///	Gets Resource objects from the datasource by IdCategory index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>A <see cref="obtenia.Entities.TList&lt;Resource&gt;"/> instance.</returns>
		public override TList<Resource> GetByIdCategoryFromResourcePerCategory(TransactionManager transactionManager, System.Int32 idCategory, int start, int pageLength, out int count)
		{
            //declare an instance of the Database object
			Database database = new SqlDatabase(_connectionString);
			
			//create a wrapper for the database operations
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_GetByIdCategoryFromResourcePerCategory", _useStoredProcedure );

            database.AddInParameter(cmd, "@IdCategory", DbType.Int32, idCategory);
			IDataReader reader = null;
			
			// The list is created before the event so handlers of both events receive the same
			// instance that is returned.
			TList<Resource> resourceCollection = new TList<Resource>();
			
			try
			{
				//raising an event
				OnDataRequesting(new CommandEventArgs(cmd, "GetByIdCategoryFromResourcePerCategory", resourceCollection));
				//Use Transaction if transactionmanager is not null
				if (transactionManager != null)
				{
				reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{				
				reader = Utility.ExecuteReader(database, cmd); 
				}//end else
				
				
				#region Fill Collection
									// start and pageLength are applied on the client while
									// reading, so the server still returns every row for the
									// category.
									ResourceProviderBaseCore.Fill(reader, resourceCollection, start, pageLength);

				// -1 means the command returned no second result set or that set was empty.
				// Callers must not treat it as zero rows.
				count = -1;		
				if (reader.NextResult()) //move to the second result set which holds the count
				{			
				 	//read in the total count 
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				#endregion				
				
				//raising an event
				OnDataRequested(new CommandEventArgs(cmd, "GetByIdCategoryFromResourcePerCategory", resourceCollection));	
			}
			finally
			{
				if( reader != null)
                {
					// Closing the reader in finally releases the connection even when Fill or an
					// event handler throws. The count is then never assigned, but the exception
					// propagates.
					reader.Close();
					}//if
				cmd = null;
            }//finally
			return resourceCollection;
		}
		#endregion
		
		#region Data Access Methods

		/// <summary>
		///	Deletes a row from the Resource table 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id"></param>
		/// <remarks>	
		/// <example>Delete(_id);</example>	
		/// </remarks>
		/// <returns>Returns true if operation is successful else returns false.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 id)
		{
			Database database = new SqlDatabase(_connectionString);

			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_Delete", _useStoredProcedure );
							
              database.AddInParameter(cmd, "@Id", DbType.Int32, id);
		   
			 OnDataRequesting(new CommandEventArgs(cmd, "Delete"));

			 int retval = 0;
			 // Without a transaction manager the command runs on its own connection from the
			 // Database, outside any caller transaction.
			 if (transactionManager != null)
			 {
				retval = Utility.ExecuteNonQuery(transactionManager, cmd);
			 }
			 else
			 {
				retval = Utility.ExecuteNonQuery(database, cmd);
			 }
         
			 // check if EntityTrackingKey exists in cache.
			 if ( DataRepository.Provider.EnableEntityTracking )
			 {
				// The tracking entry is removed even when no row was deleted, so a cached entity
				// for this id is dropped either way.
				string key = obtenia.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Resource), id);
				obtenia.Entities.EntityManager.StopTracking(key);
			}
			
			  //raising an event
			OnDataRequested(new CommandEventArgs(cmd, "Delete"));
			
			// Zero affected rows means false. Any other count, including a negative one from SET
			// NOCOUNT, converts to true.
			if (retval == 0) {
			  return false;
			}
			else {
			  cmd = null;
			  return Convert.ToBoolean(retval);
			}
		}
		
		/// <summary>
		///	Returns a  Resource object using a SQL FILTER
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A valid parameterized SQL Where Clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	Column names (and Alias) are case sensitive
		///<br> e.g. <c>"ForumGroupID = 2 OR GroupAlias = 'Smith'"</c>
		/// </remarks>
		/// <returns>A <see cref="obtenia.Entities.TList&lt;Resource&gt;"/></returns>
		///<exception cref="System.ArgumentException"></exception>
		public override TList<Resource> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Any semicolon anywhere in the clause, even inside a quoted value, returns an empty
			// list without touching the database, and count stays -1.
			if (whereClause.IndexOf(";") > -1) //Malicious injection
			{
				return new TList<Resource>();
			}
					
		    Database database = new SqlDatabase(_connectionString);
            DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_Find", _useStoredProcedure);
			
			bool useOR = false;
			// Only an upper-case " OR " with spaces on both sides switches the procedure to OR
			// matching. Index 0 is excluded, so a clause beginning with " OR " keeps AND. A clause
			// mixing AND and OR is treated as all OR.
			if (whereClause.IndexOf(" OR ") > 0 )
			{
				useOR = true;
			}
			database.AddInParameter(cmd, "@SearchUsingOR", DbType.Boolean, useOR);
			// All three filters start as DBNull, so a column not named in the clause is passed as
			// NULL. A column given twice keeps its last value.
			database.AddInParameter(cmd, "@Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(cmd, "@Uri", DbType.String, DBNull.Value);
			database.AddInParameter(cmd, "@ResourceType", DbType.Int32, DBNull.Value);
			// The split happens before lower-casing, so only upper-case AND/OR with surrounding
			// spaces separate terms. A lower-case "and" stays inside one term, which then matches
			// no known column and throws below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			string[] wheres = whereClause.ToLower().Split('|');
			char[] equalsToTrim = {'='};
			char[] quotesToTrim = {'\''};

			foreach (string currentWhere in wheres)
			{
				if (currentWhere.Trim().StartsWith("id ")
				|| currentWhere.Trim().StartsWith("id=") )
				{
					// Remove(0, 2) drops "id", then the '=' and the quotes are trimmed. For
					// example, "id = '5'" gives "5". Only '=' is stripped, so an operator such as
					// '>' stays in the value.
					database.SetParameterValue(cmd, "@Id",  currentWhere.Trim().Remove(0, 2).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim)); 
				}				
				else if (currentWhere.Trim().StartsWith("uri ")
				|| currentWhere.Trim().StartsWith("uri=") )
				{
					// Same pattern with the 3 characters of "uri"; "uri='a b'" gives "a b".
					database.SetParameterValue(cmd, "@Uri",  currentWhere.Trim().Remove(0, 3).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim)); 
				}				
				else if (currentWhere.Trim().StartsWith("resourcetype ")
				|| currentWhere.Trim().StartsWith("resourcetype=") )
				{
					// 12 is the length of "resourcetype"; "resourcetype = 2" gives "2".
					database.SetParameterValue(cmd, "@ResourceType",  currentWhere.Trim().Remove(0, 12).Trim().TrimStart(equalsToTrim).Trim().Trim(quotesToTrim)); 
				}				
				else
				{
					// Any term that does not start with id, uri or resourcetype followed by a
					// space or '=' aborts the whole search. No command has run yet.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + currentWhere); 
				}
			}// end foreach
			
			//execute the command
IDataReader reader = null;
			TList<Resource> resourceCollection = new obtenia.Entities.TList<Resource>();
				try
			{		
				OnDataRequesting(new CommandEventArgs(cmd, "Find", resourceCollection));
				if (transactionManager != null)
				{
				reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
				reader = Utility.ExecuteReader(database, cmd);
				}//end else

				ResourceProviderBaseCore.Fill(reader, resourceCollection, start, pageLength);

				
				if (reader.NextResult()) //move to the second result set which holds the count
				{			
				 	//read in the total count 
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(cmd, "Find", resourceCollection));		
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
				
				cmd = null;
			}
			return resourceCollection;
		}
		
		/// <summary>
		/// Returns a  Resource object using a dynamically generated SQL filter
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A <see cref="SqlParameterizedOrderBy" /> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	Column names (and Alias) are case sensitive
		///<br> e.g. <c>"ForumGroupID = 2 OR GroupAlias = 'Smith'"</c>
		/// </remarks>
		/// <returns>A <see cref="obtenia.Entities.TList&lt;Resource&gt;"/></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public override TList<Resource> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection localFilterCollection = null;
			
			// A null collection is the same as no filter, which returns every row in the requested
			// order and page.
			if (parameters == null)
				localFilterCollection = new SqlFilterParameterCollection();
			else
				localFilterCollection = parameters.GetParameters();
			
			
             Database database = new SqlDatabase(_connectionString);
			// The dynamic command is built from the filter collection, order and paging.
			// UseStoredProcedure plays no part here.
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_Find_Dynamic", typeof(ResourceColumn), localFilterCollection, orderBy, start, pageLength );
            
	 		foreach (SqlFilterParameter parameter in localFilterCollection)
			{
				// Each filter parameter is added under the name its collection gives it, so those
				// names must match the placeholders in the generated text.
				database.AddInParameter(cmd, parameter.Name, parameter.DbType, parameter.GetValue());
			}
            
				IDataReader reader = null;
			TList<Resource> resourceCollection = new TList<Resource>();
				try
			{		
				OnDataRequesting(new CommandEventArgs(cmd, "Find", resourceCollection));
				if (transactionManager != null)
				{
				reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
				reader = Utility.ExecuteReader(database, cmd);
				}//end else

				// Rows are read from 0 to Int32.MaxValue because start and pageLength already went
				// into the generated command, so paging happens on the server.
				ResourceProviderBaseCore.Fill(reader, resourceCollection, 0, Int32.MaxValue);
			
				// If no second result set arrives, the count falls back to the number of rows on
				// this page instead of -1.
				count = resourceCollection.Count;
				
				if (reader.NextResult()) //move to the second result set which holds the count
				{			
				 	//read in the total count 
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(cmd, "Find", resourceCollection));
			}
			finally
			{
				if(reader != null)
					reader.Close();
					
				cmd = null;
			}
			return resourceCollection;		
		}

		/// <summary>
		///	Returns all rows from the Resource table that match the criteria 'WHERE 1 = 1' 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <remarks>	
		/// <example>GetAll(0, 10);</example>	
		/// </remarks>
		/// <returns>A <see cref="TList&lt;Resource&gt;"/> instance.</returns>
		public override TList<Resource> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{			
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_Get_List", _useStoredProcedure );

			IDataReader reader = null;
			TList<Resource> resourceCollection = new TList<Resource>();
			
				try
			{		
				OnDataRequesting(new CommandEventArgs(cmd, "GetAll", resourceCollection));
				if (transactionManager != null)
				{
				reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{				
				reader = Utility.ExecuteReader(database, cmd); 
				}//end else
				

				#region Fill Collection
				ResourceProviderBaseCore.Fill(reader, resourceCollection, start, pageLength);
				count = -1;		
				if (reader.NextResult()) //move to the second result set which holds the count
				{			
				 	//read in the total count 
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				#endregion
				
				OnDataRequested(new CommandEventArgs(cmd, "GetAll", resourceCollection));
			}
			finally
			{
				if( reader != null)
					reader.Close();
					
				cmd = null;
			}
			return resourceCollection;
		}		
		
		/// <summary>
		///	Returns all rows from the Resource table in the supplied order criteria syntax and also returns the total count
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">WHERE query</param>
		/// <param name="orderBy">Order by query</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <remarks>	
		/// <example>GetPaged("Id = 9", "Id DESC", 0, 10);</example>	
		/// </remarks>
		/// <returns>A <see cref="TList&lt;Resource&gt;"/> instance.</returns>
		public override TList<Resource> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_GetPaged", _useStoredProcedure );
			// For inline text commands the PAGE_INDEX token is suffixed with the first 8 of the 32
			// hex digits of a new Guid, so each call gets its own name; "N" format has no dashes,
			// e.g. token + "3f2a9c1b". Stored procedure commands are left as they are.
			if(cmd.CommandType == CommandType.Text && cmd.CommandText != null)
			     cmd.CommandText = cmd.CommandText.Replace( SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));

			database.AddInParameter(cmd, "@WhereClause", DbType.String, whereClause);

			database.AddInParameter(cmd, "@OrderBy", DbType.String, orderBy);
			
			// start is passed as a page index here, not a row offset as in the other readers.
			database.AddInParameter(cmd, "@PageIndex", DbType.Int32, start);
			
			database.AddInParameter(cmd, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<Resource> resourceCollection = new TList<Resource>();
		
				try
				{
					
				OnDataRequesting(new CommandEventArgs(cmd, "GetPaged", resourceCollection));
				if (transactionManager != null)
				{
				reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{				
				reader = Utility.ExecuteReader(database, cmd); 
				}//end else
				

				// Paging is done by the procedure through @PageIndex/@PageSize, so every returned
				// row is kept. The count defaults to the page size when no total is returned.
				ResourceProviderBaseCore.Fill(reader, resourceCollection, 0, Int32.MaxValue);
					
				count = resourceCollection.Count;
				
				if (reader.NextResult()) //move to the second result set which holds the count
				{			
				 	//read in the total count 
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				
				OnDataRequested(new CommandEventArgs(cmd, "GetPaged", resourceCollection));
				}
				catch (Exception)
				{
				 	throw;
				}
			finally
			{
				if( reader != null)
					reader.Close();
					
				cmd = null;
			}
			return resourceCollection;
		}

		/// <summary>
		///	Gets Resource objects from the datasource by ResourceType index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="resourceType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>A <see cref="obtenia.Entities.TList&lt;Resource&gt;"/> instance.</returns>
		public override TList<Resource> GetByResourceType(TransactionManager transactionManager, System.Int32 resourceType, int start, int pageLength, out int count)
		{
            //declare an instance of the Database object
			Database database = new SqlDatabase(_connectionString);
			
			//create a wrapper for the database operations
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_GetByResourceType", _useStoredProcedure );

            database.AddInParameter(cmd, "@ResourceType", DbType.Int32, resourceType);
			IDataReader reader = null;
			
			TList<Resource> resourceCollection = new TList<Resource>();
			
			try
			{
				//raising an event
				OnDataRequesting(new CommandEventArgs(cmd, "GetByResourceType", resourceCollection));
				//Use Transaction if transactionmanager is not null
				if (transactionManager != null)
				{
				reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{				
				reader = Utility.ExecuteReader(database, cmd); 
				}//end else
				
				
				#region Fill Collection
									ResourceProviderBaseCore.Fill(reader, resourceCollection, start, pageLength);

				count = -1;		
				if (reader.NextResult()) //move to the second result set which holds the count
				{			
				 	//read in the total count 
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				#endregion				
				
				//raising an event
				OnDataRequested(new CommandEventArgs(cmd, "GetByResourceType", resourceCollection));	
			}
			finally
			{
				if( reader != null)
                {
					reader.Close();
					}//if
				cmd = null;
            }//finally
			return resourceCollection;
		}

		/// <summary>
		///	 Returns a row from the Resource table by using the unique constraint IX_Resource index
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <remarks>	
		/// <example>GetById(_id);</example>	
		/// </remarks>
		/// <returns>A <see cref="obtenia.Entities.Resource"/> instance.</returns>
		public override Resource GetById(TransactionManager transactionManager, System.Int32 id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_GetById", _useStoredProcedure );

			
              database.AddInParameter(cmd, "@Id", DbType.Int32, id);
            
			IDataReader reader = null;
			TList<Resource> resourceCollection = new TList<Resource>();
			
				try
			{		
				OnDataRequesting(new CommandEventArgs(cmd, "GetById", resourceCollection));
				if (transactionManager != null)
				{
				reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{				
				reader = Utility.ExecuteReader(database, cmd); 
				}//end else
				

				// start and pageLength also apply here, so a start past 0 makes a lookup that
				// found its row return null.
				ResourceProviderBaseCore.Fill(reader, resourceCollection, start, pageLength);

				
				count = -1;		
				if (reader.NextResult()) //move to the second result set which holds the count
				{			
				 	//read in the total count 
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(cmd, "GetById", resourceCollection));
			}
			finally
			{
				if (reader != null)
					reader.Close();
					
				cmd = null;
			}
			// At most one row is expected for an id. Zero rows give null, and more than one throws
			// instead of picking one.
			if (resourceCollection.Count == 1)
			{
				return resourceCollection[0];
			}
			else if (resourceCollection.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
			
		/// <summary>
		/// Bulk Insert the entire List in one database operation 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities"></param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Resource> entities)
		{
		
			SqlBulkCopy bulkCopy = null;
			
            // A manager that exists but is not open is ignored, and the copy runs on a new
            // connection outside its transaction.
            if ( transactionManager != null && transactionManager.IsOpen)
            {
				// The copy must share the open connection and transaction, otherwise SqlBulkCopy
				// would work on a second connection that cannot see or join the pending work.
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server validate check and foreign key constraints,
				// which bulk copy skips by default.
				bulkCopy = new SqlBulkCopy( conn, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so 360 gives the whole copy six minutes before it is
			// cancelled.
			bulkCopy.BulkCopyTimeout = 360;
            // The destination is the table name itself, not a procedure, so this path ignores
            // UseStoredProcedure.
            bulkCopy.DestinationTableName = "Resource";
		    DataTable schemaTable = new DataTable();
				// The DataTable columns mirror the table and are mapped by name below, so renaming
				// either side requires changing both.
				DataColumn idColumn = schemaTable.Columns.Add("id", typeof(System.Int32));
		idColumn.AllowDBNull = false;

		DataColumn uriColumn = schemaTable.Columns.Add("uri", typeof(System.String));
		uriColumn.AllowDBNull = false;

		DataColumn resourceTypeColumn = schemaTable.Columns.Add("resourceType", typeof(System.Int32));
		resourceTypeColumn.AllowDBNull = false;

		bulkCopy.ColumnMappings.Add("id","id");
		bulkCopy.ColumnMappings.Add("uri","uri");
		bulkCopy.ColumnMappings.Add("resourceType","resourceType");

		DataRow row;
		foreach (Resource entity in entities)
		{
			// Only entities in the Added state are copied. Modified or deleted ones in the same
			// list are skipped silently.
			if (entity.EntityState != EntityState.Added)
			{
				continue;
			}
			row = schemaTable.NewRow();
			row["id"] = entity.Id;
			row["uri"] = entity.Uri;
			row["resourceType"] = entity.ResourceType;
			schemaTable.Rows.Add(row);
		}
			
			// write data
			try
			{
				bulkCopy.WriteToServer(schemaTable);
			}
			finally
			{
				// Gives back the connection the copy opened itself; a transaction's connection stays open.
				bulkCopy.Close();
			}
			
			// State is accepted only after WriteToServer returns. If the copy throws, every entity
			// keeps its Added state and can be retried.
			foreach (Resource entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				entity.AcceptChanges();
			}
			
		}

		/// <summary>
		///	Inserts a Resource object into the datasource using a physical 'insert' stored procedure 
		///and some logic.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"></param>
		/// <remarks>After Inserting into the datasource, the <see cref="obtenia.Entities.EntityBaseCore.EntityState">Resource.EntityState</see> property of
		///the <see cref="obtenia.Entities.Resource">Resource</see> object is changed to <c>Unchanged</c>.
		/// </remarks>
		/// <returns>Returns true if operation is successful else returns false.</returns>
		public override bool Insert(TransactionManager transactionManager, Resource entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_Insert",_useStoredProcedure );
			
             database.AddInParameter(cmd, "@Id", DbType.Int32, entity.Id);
             database.AddInParameter(cmd, "@Uri", DbType.String, entity.Uri);
             database.AddInParameter(cmd, "@ResourceType", DbType.Int32, entity.ResourceType);

            // results is the affected-row count. 0 returns false, but the entity below is still
            // marked unchanged.
            int results = 0;
			
			// execute the database operation
			OnDataRequesting(new CommandEventArgs(cmd, "Insert", entity));
			if (transactionManager != null)
			{
			results = Utility.ExecuteNonQuery(transactionManager, cmd);
			}
			else
			{
			results = Utility.ExecuteNonQuery(database, cmd);
			}
			
			// set the original key to the current just incase it changed
			entity.OriginalId = entity.Id;
			
            // accept changes solves concurrency issues, resets the current state
			// of the entity object.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(cmd, "Insert", entity));
			
			return Convert.ToBoolean(results);
		}
		
		
		/// <summary>
		///	Updates a Resource object in the datasource using a physical 'update' stored procedure and some logic.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"></param>
		/// <returns>Returns true if operation is successful else returns false.</returns>
		public override bool Update(TransactionManager transactionManager, Resource entity)
		{  
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.usp_Resource_Update",_useStoredProcedure );
			
              database.AddInParameter(cmd, "@Id", DbType.Int32, entity.Id);
              // @OriginalId locates the existing row, which lets Update change the primary key
              // itself. The new key is in @Id.
              database.AddInParameter(cmd, "@OriginalId", DbType.Int32, entity.OriginalId);
              database.AddInParameter(cmd, "@Uri", DbType.String, entity.Uri);
              database.AddInParameter(cmd, "@ResourceType", DbType.Int32, entity.ResourceType);

            int results = 0;
            
			// execute the database operations
			OnDataRequesting(new CommandEventArgs(cmd, "Update", entity));
			if (transactionManager != null)
			{
			results = Utility.ExecuteNonQuery(transactionManager, cmd);
			}
			else
			{
			results = Utility.ExecuteNonQuery(database, cmd);
			}
			
			 // check if EntityTrackingKey exists in cache.
			 if ( DataRepository.Provider.EnableEntityTracking )
			 {
				// The tracked copy is dropped whether or not a row was affected, so the next
				// lookup reloads it from the database.
				obtenia.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
						}	
			// set the original key to the current just incase it changed
			entity.OriginalId = entity.Id;
			
			
            // accept changes solves concurrency issues, resets the current state
			// of the entity object.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(cmd, "Update", entity));

			// false means no row matched @OriginalId. The entity has still been accepted as
			// unchanged.
			return Convert.ToBoolean(results);		
		}		
		#endregion		
	} // end class
} // end namespace
