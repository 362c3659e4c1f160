#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;

using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Data.SqlClient;
using obtenia.Entities;
#endregion

namespace obtenia.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="ResourcePerCategoryProviderBase"/> implementation.
	/// </summary>
	public abstract partial class SqlResourcePerCategoryProviderBase : ResourcePerCategoryProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlResourcePerCategoryProviderBase"/> class.
		/// </summary>
		public SqlResourcePerCategoryProviderBase() : base() {}
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlResourcePerCategoryProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlResourcePerCategoryProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		#region Properties

		private string _connectionString;
		/// <summary>
		/// Gets or sets the DataBase Connection String.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		private bool _useStoredProcedure;
		/// <summary>
		/// Gets or sets a boolean value which indicates if stored procedures will be used.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		private string _providerInvariantName;
		/// <summary>
		/// Gets or sets the Database invariant name for this provider.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion
		
		#region Methods
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory">. Primary Key.</param>
		/// <param name="idResource">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int idCategory, int idResource)
		{	
			
			// Create instance of the database object
			Microsoft.Practices.EnterpriseLibrary.Data.Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object from Stored Procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_Delete", _useStoredProcedure);
			
			
			database.AddInParameter(commandWrapper, "@IdCategory", DbType.Int32, idCategory);
			database.AddInParameter(commandWrapper, "@IdResource", DbType.Int32, idResource);

			base.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The cached entity is untracked whether or not a row was actually deleted, so a
			// missing row still evicts any tracked copy of that key.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = obtenia.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(ResourcePerCategory),idCategory, idResource);
				EntityManager.StopTracking(key);
			}	
			base.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows means no link with this key pair existed; it is reported as false
			// rather than as an exception.
			if (results == 0)
			{
				return false;
			}

			commandWrapper = null;

			// Any nonzero row count converts to true.
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
		
		#region Find Methods

		/// <summary>
		/// Find rows in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specify the WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>An <see cref="TList&lt;ResourcePerCategory&gt;"/> class.</returns>
		public override TList<ResourcePerCategory> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			//    Create an instance of TList<ResourcePerCategory>
			if (whereClause.IndexOf(";") > -1)
				return new TList<ResourcePerCategory>();
				
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object from Stored Procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_Find", _useStoredProcedure);
			
			
			// preprocess the where clause parameter 
			bool withOrRownum = false;
			// The match needs a space on both sides and must come after the first character, so
			// "idcategory=1 OR idresource=2" sets the flag, while a lowercase " or " or an OR with
			// no surrounding spaces does not.
			if(whereClause.IndexOf(" OR ") > 0)
			{
				withOrRownum = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, withOrRownum);
			// Both key parameters start as DBNull so a column missing from the where clause stays
			// unfiltered. The loop below overwrites them only for the columns it finds.
			database.AddInParameter(commandWrapper, "@IdCategory", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdResource", DbType.Int32, System.DBNull.Value);
			// Both connectives are collapsed to '|' so each term can be parsed alone. Whether the
			// terms are joined by AND or OR is carried separately by @SearchUsingOR. A clause
			// mixing AND and OR is treated as all OR.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			//Build the where clause arguments
			string lowerCasewhereClause = whereClause.ToLower();
			string[] whereItems = lowerCasewhereClause.Split('|');
			char[] equalDelimiter = new char[] {'='};
			char[] quoteDelimiter = new char[] {'\''};
			foreach (string items in whereItems)
			{
				if(items.Trim().StartsWith("idcategory ") || items.Trim().StartsWith("idcategory="))
				{
					// Remove(0,10) strips the ten-character column name (idcategory or
					// idresource), then any spaces, a leading '=' and surrounding single quotes,
					// so "idcategory = '5'" yields "5". Only a bare equality survives this
					// parsing; any other operator is left in the value text handed to the
					// parameter.
					database.SetParameterValue(commandWrapper, "@IdCategory", items.Trim().Remove(0,10).Trim().TrimStart(equalDelimiter).Trim().Trim(quoteDelimiter));
				}
				else if(items.Trim().StartsWith("idresource ") || items.Trim().StartsWith("idresource="))
				{
					database.SetParameterValue(commandWrapper, "@IdResource", items.Trim().Remove(0,10).Trim().TrimStart(equalDelimiter).Trim().Trim(quoteDelimiter));
				}
				else
				{
					// Only idcategory and idresource terms are accepted. Any other column, or an
					// empty term such as one left by a trailing " AND ", aborts the whole Find
					// before the database is contacted.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: "+items);
				}
			}
			
			IDataReader reader = null;
			TList<ResourcePerCategory> rows = new TList<ResourcePerCategory>();
			
			try
			{
				base.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Unlike the dynamic Find, here paging is applied on the client by Fill, which
				// skips start rows and then keeps at most pageLength rows.
				Fill(reader, rows, start, pageLength);
			
				// fill the count field - when implemented as a stored procedure, the procedure should handle the count differently
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				base.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}

				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Returns all rows from the DataSource that satisfy the <see cref="IFilterParameterCollection"/> filters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance that contains name/value filter pairs to filter the result set.</param>
		/// <param name="orderBy">Specify the ORDER BY clause in a valid ADO.NET DataSource specific language to sort the result set by; or String.Empty, or null to ignore.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the result set.</param>
		/// <returns>An <see cref="TList{ResourcePerCategory}"/> instance.</returns>
		public override TList<ResourcePerCategory> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParameters = null;
			if (parameters == null)
			sqlParameters = new SqlFilterParameterCollection();
			else
			sqlParameters = parameters.GetParameters();
			
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object from Stored Procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_Find_Dynamic", typeof(ResourcePerCategoryColumn), sqlParameters, orderBy, start, pageLength);
			
			// Filter values are sent as parameters named by the filter collection, in the same
			// order; the command text built above is expected to reference those names.
			for (int i=0; i < sqlParameters.Count; i++ )
			{
				SqlFilterParameter parameter = sqlParameters[i];
				database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
			}
			
			TList<ResourcePerCategory> rows = new TList<ResourcePerCategory>();
			IDataReader reader = null;
			
			try
			{
				base.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, 0, int.MaxValue);
			
				// Paging is passed into the command builder, so all returned rows are kept. Count
				// starts as the page size actually returned and is overwritten by a total from a
				// second result set when one exists.
				count = rows.Count;
				
				// fill the count field - when implemented as a stored procedure, the procedure should handle the count differently
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				base.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}

				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion Find Methods

		#region GetAll Methods

		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <returns>An <see cref="TList"/> of <see cref="ResourcePerCategory"/> class.</returns>
		public override TList<ResourcePerCategory> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object from Stored Procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			
			TList<ResourcePerCategory> rows = new TList<ResourcePerCategory>();
			
			try
			{
				base.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
			
				// -1 means no total was reported; the rows list on its own doesn't say how many
				// rows exist beyond this page.
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = (int) reader.GetInt32(0);
				
				base.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}

				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion GetAll Methods

		#region GetPaged Methods

		/// <summary>
		/// Gets rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// Gets rows from the datasource based on the specified WHERE clause, ORDER BY clause, page offset, and page size.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specify the WHERE clause.</param>
		/// <param name="orderBy">Specify the ORDER BY clause in a valid ADO.NET DataSource specific language (such as T-SQL).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of return rows based on selection criteria, disregarding the paging parameters.</param>
		/// <returns>A <see cref="TList&lt;ResourcePerCategory&gt;"/> class.</returns>
		public override TList<ResourcePerCategory> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object from Stored Procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_GetPaged", _useStoredProcedure);
			
			// Make mulitple calls to Database
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<ResourcePerCategory> rows = new TList<ResourcePerCategory>();
			
			try
			{
				try
				{
					base.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
				}
				catch (Exception)
				{
					throw;
				}
				
				// Paging is done by the database through @PageIndex and @PageSize, so every row
				// returned is kept here rather than being skipped or cut off a second time.
				Fill(reader, rows, 0, int.MaxValue);
			
				// Count defaults to the rows on this page. It is replaced by the total from a
				// second result set when the command returns one.
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
					count = (int) reader.GetInt32(0);
				
				base.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}

				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion GetPaged Methods

		#region GetByIdCategory Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_ResourcePerCategory_IdCategory index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of return rows based on selection criteria, disregarding the paging parameters.</param>
		/// <returns>A <see cref="TList&lt;ResourcePerCategory&gt;"/> class.</returns>
		public override TList<ResourcePerCategory> GetByIdCategory(TransactionManager transactionManager, int idCategory, int start, int pageLength , out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object from Stored Procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_GetByIdCategory", _useStoredProcedure);
			
			
			database.AddInParameter(commandWrapper, "@IdCategory", DbType.Int32, idCategory);
			IDataReader reader = null;
			
			TList<ResourcePerCategory> rows = new TList<ResourcePerCategory>();
			try
			{
				base.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdCategory", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				Fill(reader, rows, start, pageLength);
			
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = (int) reader.GetInt32(0);
				
				base.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdCategory", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}

				commandWrapper = null;
			}
			
			return rows;
		}
		

		#endregion
		
		#region GetByIdResource Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_ResourcePerCategory_IdResource index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of return rows based on selection criteria, disregarding the paging parameters.</param>
		/// <returns>A <see cref="TList&lt;ResourcePerCategory&gt;"/> class.</returns>
		public override TList<ResourcePerCategory> GetByIdResource(TransactionManager transactionManager, int idResource, int start, int pageLength , out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object from Stored Procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_GetByIdResource", _useStoredProcedure);
			
			
			database.AddInParameter(commandWrapper, "@IdResource", DbType.Int32, idResource);
			IDataReader reader = null;
			
			TList<ResourcePerCategory> rows = new TList<ResourcePerCategory>();
			try
			{
				base.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdResource", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				Fill(reader, rows, start, pageLength);
			
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = (int) reader.GetInt32(0);
				
				base.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdResource", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}

				commandWrapper = null;
			}
			
			return rows;
		}
		

		#endregion
		#region GetByIdCategoryIdResource Methods

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory">. Primary Key.</param>
		/// <param name="idResource">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <remarks>This method fetches rows from the datasource that satisfy the primary key value parameters into a <see cref="ResourcePerCategory"/> class.</remarks>
		/// <returns>An <see cref="ResourcePerCategory"/> class.</returns>
		public override ResourcePerCategory GetByIdCategoryIdResource(TransactionManager transactionManager, int idCategory, int idResource, int start, int pageLength , out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object from Stored Procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_GetByIdCategoryIdResource", _useStoredProcedure);
			
			
			database.AddInParameter(commandWrapper, "@IdCategory", DbType.Int32, idCategory);
			database.AddInParameter(commandWrapper, "@IdResource", DbType.Int32, idResource);

			IDataReader reader = null;
			TList<ResourcePerCategory> rows = new TList<ResourcePerCategory>();
			try
			{
				base.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdCategoryIdResource", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// start and pageLength still limit this single-row lookup; a start above zero or a
				// pageLength of zero gives an empty list, so null is returned even when the row
				// exists.
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = (int) reader.GetInt32(0);
				
				base.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdCategoryIdResource", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}

				commandWrapper = null;
			}
			
			// The two ids together form the primary key, so at most one row is expected. No match
			// returns null, and more than one row means the data breaks that key, which is
			// reported as a DataException.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		

		#region BulkInsert Methods

		/// <summary>
		/// 	Bulk copy a list of entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entities">TList of ResourcePerCategory instances to copy.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ResourcePerCategory> entities)
		{
			// Use the new SqlBulkCopy API to do bulk copy.
			// Using the ADO.NET DataTable type to make it work with the SqlBulkCopy object
			
			SqlBulkCopy sqlCopy = null;
		
			// Inside an open transaction the bulk copy must reuse that transaction's connection
			// and transaction, or it would run outside it and could block on rows the transaction
			// has locked. Otherwise it opens its own connection from the connection string.
			if ( transactionManager != null  && transactionManager.IsOpen)
			{
				// create the SqlBulkCopy object using an existing SqlConnection and its SqlTransaction object.
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTx = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints on the copied rows;
				// bulk copy skips them unless asked.
				sqlCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTx);
			}
			else
			{
				// create the SqlBulkCopy object using a connection string
				sqlCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Set the timeout (in seconds) to do the Bulk copy.
			sqlCopy.BulkCopyTimeout = 360;
			
			// Set the destination table name.
			sqlCopy.DestinationTableName = "ResourcePerCategory";

			// Setup the DataTable consisiting of all the items
			DataTable dataTable = new DataTable();
			
			// The reason for doing this instead of just going through entities one by one
			// is because of performance.  It was deemed that the performance
			// benefit was worth doing this when multiple BulkInserts are
			// performed.
			DataColumn column;
			
			// The column names here must match those in ColumnMappings below. AllowDBNull false
			// rejects a missing id while the table is filled, before anything is sent.
			column = dataTable.Columns.Add("idCategory", typeof(Int32));
			column.AllowDBNull = false;
			
			column = dataTable.Columns.Add("idResource", typeof(Int32));
			column.AllowDBNull = false;
			
			sqlCopy.ColumnMappings.Add("idCategory", "idCategory");
			sqlCopy.ColumnMappings.Add("idResource", "idResource");
			
			DataRow row;
			
			foreach (ResourcePerCategory entity in entities)
			{
				// Only entities in the Added state are copied; unchanged, modified or deleted ones
				// in the same list are skipped. An empty list still sends an empty table.
				if (entity.EntityState == EntityState.Added)
				{
					row = dataTable.NewRow();
					row["idCategory"] = entity.IdCategory;
					row["idResource"] = entity.IdResource;
					dataTable.Rows.Add(row);
				}
			}
				
			// write the dataTable to the destination.
			try
			{
				sqlCopy.WriteToServer(dataTable);
			}
			finally
			{
				// Gives back the connection the copy opened itself; a transaction's connection stays open.
				sqlCopy.Close();
			}
			
			// clear up all entities item states 
			foreach (ResourcePerCategory entity in entities)
			{
				// State is reset only after WriteToServer returns. If the copy throws, every
				// entity stays Added, so a retry resends the same set.
				if (entity.EntityState == EntityState.Added)
				{					
					entity.AcceptChanges();
				}
			}
		}
		
		#endregion BulkInsert Methods
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a row into the DataSource using a DbTransaction.
		/// </summary>
		/// <remarks>After inserting into the datasource, the <see cref="ResourcePerCategory"/> object gets updated with the identity (PK).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ResourcePerCategory"/> object to insert into the datasource.</param>
		/// <returns>A boolean indicating whether the row was inserted or not.</returns>
		public override  bool Insert(TransactionManager transactionManager, ResourcePerCategory entity)
		{		
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_Insert", _useStoredProcedure);
			
			
			database.AddInParameter(commandWrapper, "@IdCategory", DbType.Int32, entity.IdCategory);
			database.AddInParameter(commandWrapper, "@IdResource", DbType.Int32, entity.IdResource);

			
			int results= 0;
			base.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			
			
			// The key columns are the entity's identity, so the original key is set to the values
			// just written; a later Update then finds this row by them.
			entity.OriginalIdCategory = entity.IdCategory;
			
			
			entity.OriginalIdResource = entity.IdResource;
			
			
			entity.AcceptChanges();
			
			
			base.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
				
			
			
			// The result is true when at least one row was affected. A database error arrives as
			// an exception rather than false.
			return Convert.ToBoolean(results);
		}
		
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		/// Updates a row in the DataSource.
		/// </summary>
		/// <remarks>Updates a row in the datasource identified by original primary key that was loaded into the <see cref="ResourcePerCategory"/> object.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ResourcePerCategory"/> object to update in the datasource.</param>
		/// <returns>A boolean indicating whether the row was updated or not.</returns>
		public override bool Update(TransactionManager transactionManager, ResourcePerCategory entity)
		{ 


			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourcePerCategory_Update", _useStoredProcedure);
			
			
			database.AddInParameter(commandWrapper, "@IdCategory", DbType.Int32, entity.IdCategory);
			// Both the current and the original key are sent because the key itself may be
			// changing. The original values locate the row and the current values are what it
			// becomes.
			database.AddInParameter(commandWrapper, "@OriginalIdCategory", DbType.Int32, entity.OriginalIdCategory);
			database.AddInParameter(commandWrapper, "@IdResource", DbType.Int32, entity.IdResource);
			database.AddInParameter(commandWrapper, "@OriginalIdResource", DbType.Int32, entity.OriginalIdResource);

			int results= 0;
			base.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The entity is untracked because its key may have changed, which would leave it
				// cached under an out-of-date tracking key.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			
			// After the update the new key becomes the original, so a second Update targets the
			// row as it now is. This happens even when no row matched.
			entity.OriginalIdCategory = entity.IdCategory;
			
			
			entity.OriginalIdResource = entity.IdResource;
			
			
			entity.AcceptChanges();
			
			
			base.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			

			return Convert.ToBoolean(results);
		}
		
		#endregion Update Methods

		#endregion Methods

	}
}
