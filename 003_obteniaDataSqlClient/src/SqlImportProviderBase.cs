using System;
using System.Data;
using System.Collections.Generic;
using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;

namespace obtenia.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="ImportProviderBase"/> implementation.
	/// It exposes the methods used to perform database interaction.
	/// </summary>
	public abstract class SqlImportProviderBase : ImportProviderBase
	{
		#region Declarations

		private string _connectionString = null;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion Declarations
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="SqlImportProviderBase"/> instance.
		/// </summary>
		public SqlImportProviderBase()
		{}
		/// <summary>
		/// Creates a new <see cref="SqlImportProviderBase"/> instance.
		/// </summary>
		public SqlImportProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion Constructors
		
		#region Properties
	
		/// <summary>
		/// Gets or sets the Connection String used to connect to the database to pull the information from.
		/// Returns the connectionString.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { this._connectionString = value; }
		}//End Property

		/// <summary>
		/// Gets or sets a value indicating whether stored procedures are used with this connection.
		/// </summary>
		/// <value><c>true</c> if 'Use Stored Procedures' is enabled; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return this._useStoredProcedure; }
			set { this._useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which specifies the .NET Framework data provider for the provider.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { this._providerInvariantName = value; }
		}//End Property		
	
		#endregion Properties
	
		#region Methods	
			
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the 'Import' table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idRow">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks> 
		public override bool Delete(TransactionManager transactionManager, System.Int32 idRow)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@IdRow", System.Data.DbType.Int32, idRow);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// stop tracking the object
			if(DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(Import), idRow);
				EntityManager.StopTracking(entityKey);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));	
			
			// results is a row count; zero means no row had that key and is reported as false
			// rather than an exception.
			if(results == 0)
			{
				return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		
		#endregion

		#region Find Methods

		#region Find By Where Clause


		///<summary>
		/// Returns rows meeting the whereclause condition from the <see cref="ImportProviderBase.Find(TransactionManager, String)"/> method.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The sql where clause used to find the values of the items to return.</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		public override TList<Import> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Set to -1 before any early return so callers can tell "no total reported" from a
			// real count; it stays -1 unless the procedure returns a second result set.
			count = -1;
			// Any semicolon rejects the whole clause and yields an empty list rather than an
			// exception, so a clause holding a literal semicolon inside a quoted value also
			// returns nothing.
			if ((whereClause.IndexOf(";") > -1))
			{
				return new TList<Import>();
			}

			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			// Only " OR " with surrounding spaces and not at position 0 switches the procedure to
			// OR matching; the choice applies to every condition, so a clause that mixes AND and
			// OR is searched wholly with OR.
			if ((whereClause.IndexOf(" OR ") > 0))
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			
			// Every filter parameter starts as DBNull so that conditions absent from the clause
			// stay unset; the loop below only overwrites the ones it recognises.
			database.AddInParameter(commandWrapper, "@IdRow", System.Data.DbType.Int32, System.DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Catid", System.Data.DbType.Int32, System.DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Resourcetype", System.Data.DbType.Int32, System.DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Value", System.Data.DbType.String, System.DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Title", System.Data.DbType.String, System.DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Language", System.Data.DbType.String, System.DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@IdLabel", System.Data.DbType.Int32, System.DBNull.Value);
			
		
			// The clause is split on " AND " and " OR " with surrounding spaces only, and the
			// split is case-sensitive while matching below is lower-cased, so "a=1 and b=2" stays
			// one item and fails with ArgumentException.
			whereClause = whereClause.Replace(" AND ", "|");
			whereClause = whereClause.Replace(" OR ", "|");
			// Lower-casing happens after splitting and also lower-cases the values, so a condition
			// like "Title='Foo'" is sent as "foo".
			string[] whereArray = whereClause.ToLower().Split('|');
			
			char[] spaceEqualTrio = new char[] {'='};
			char[] quoteChar = new char[] {'\''};

			// Each item must start with a known column name followed by a space or '='; anything
			// else throws, so operators like LIKE or parentheses cannot be used here. A repeated
			// column keeps only its last value.
			foreach (string whereItem in whereArray)
			{
				if (whereItem.Trim().StartsWith("idrow ") | whereItem.Trim().StartsWith("idrow="))
				{
				// Remove(0,5) drops the five characters of "idrow", then the '=' and single quotes
				// are trimmed, so "idRow = '42'" becomes "42". Each Remove length must match its
				// column name's length.
				database.SetParameterValue(commandWrapper, "@IdRow", whereItem.Trim().Remove(0,5).Trim().TrimStart(spaceEqualTrio).Trim().Trim(quoteChar));
				}
				else if (whereItem.Trim().StartsWith("catid ") | whereItem.Trim().StartsWith("catid="))
				{
				database.SetParameterValue(commandWrapper, "@Catid", whereItem.Trim().Remove(0,5).Trim().TrimStart(spaceEqualTrio).Trim().Trim(quoteChar));
				}
				else if (whereItem.Trim().StartsWith("resourcetype ") | whereItem.Trim().StartsWith("resourcetype="))
				{
				// "resourcetype" is 12 characters, hence Remove(0,12); "resourcetype='3'" becomes
				// "3".
				database.SetParameterValue(commandWrapper, "@Resourcetype", whereItem.Trim().Remove(0,12).Trim().TrimStart(spaceEqualTrio).Trim().Trim(quoteChar));
				}
				else if (whereItem.Trim().StartsWith("value ") | whereItem.Trim().StartsWith("value="))
				{
				database.SetParameterValue(commandWrapper, "@Value", whereItem.Trim().Remove(0,5).Trim().TrimStart(spaceEqualTrio).Trim().Trim(quoteChar));
				}
				else if (whereItem.Trim().StartsWith("title ") | whereItem.Trim().StartsWith("title="))
				{
				database.SetParameterValue(commandWrapper, "@Title", whereItem.Trim().Remove(0,5).Trim().TrimStart(spaceEqualTrio).Trim().Trim(quoteChar));
				}
				else if (whereItem.Trim().StartsWith("language ") | whereItem.Trim().StartsWith("language="))
				{
				database.SetParameterValue(commandWrapper, "@Language", whereItem.Trim().Remove(0,8).Trim().TrimStart(spaceEqualTrio).Trim().Trim(quoteChar));
				}
				else if (whereItem.Trim().StartsWith("idlabel ") | whereItem.Trim().StartsWith("idlabel="))
				{
				database.SetParameterValue(commandWrapper, "@IdLabel", whereItem.Trim().Remove(0,7).Trim().TrimStart(spaceEqualTrio).Trim().Trim(quoteChar));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereItem);
				}
			}


			IDataReader reader = null;
			TList<Import> rows = new TList<Import>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				
				// Paging here is applied on the client by Fill, which skips to start and keeps
				// pageLength rows of everything the procedure returns.
				Fill(reader, rows, start, pageLength);
							
				// The total count comes from an optional second result set; if the procedure
				// returns none, count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (reader.GetInt32(0));
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the <see cref="ImportProviderBase.Find(TransactionManager, IFilterParameterCollection, string, int, int, out int)"/> method.
		///</summary>
		/// <param name="orderBy">The order to return items in.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		public override TList<Import> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
	    {
            // A null filter collection is treated as no filters rather than an error, so the
            // dynamic search returns every row, ordered and paged by the command.
            SqlFilterParameterCollection sqlParams = null;
            if (parameters == null)
            {
                sqlParams = new SqlFilterParameterCollection();
            }
            else
            {
                sqlParams = parameters.GetParameters();
            }

			SqlDatabase database = new SqlDatabase(_connectionString);
			// Unlike the other finders, this overload builds its command from the filters,
			// ordering and paging, so it ignores UseStoredProcedure.
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_Find_Dynamic", typeof(ImportColumn), sqlParams, orderBy, start, pageLength);

			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter sqlParam = sqlParams[i];
				database.AddInParameter(commandWrapper, sqlParam.Name, sqlParam.DbType, sqlParam.GetValue());
			}

			TList<Import> rows = new TList<Import>();

			IDataReader reader = null;

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// The command already pages on the server, so Fill reads all rows it returns with
				// no client-side skipping.
				Fill(reader, rows, 0, int.MaxValue);
				// Falls back to the page size when no total is returned, so count is never -1 from
				// this overload.
				count = rows.Count;

				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (reader.GetInt32(0));
					}
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
	    }
	    #endregion
    	#endregion
    	
    	#region GetAll Methods

		/// <summary>
		/// Gets All rows from the Import table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="Import"/> objects.</returns>
		public override TList<Import> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<Import> rows = new TList<Import>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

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
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (reader.GetInt32(0));
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}
		
		/// <summary>
		/// Gets a page of rows from the Import table using the where clause given and bounded by start and count. 
		/// Pass in parameter values to further filter the results.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The sql where clause used to find the values of the items to return.</param>
		/// <param name="orderBy">The order to return items in.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="obtenia.Entities.Import"/> objects.</returns>
		public override TList<Import> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_GetPaged", _useStoredProcedure);
			
			// When running inline SQL instead of a procedure, the page-index placeholder gets a
			// random eight-character suffix so that each call uses its own name for it.
			if (commandWrapper.CommandType == System.Data.CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			// The where clause and order are passed as strings for the procedure to apply; they
			// are not checked here the way Find checks its clause.
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
			// start is passed as a page index, not a row offset, so start 2 with pageLength 10
			// asks for the third page.
			database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<Import> rows = new TList<Import>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

						
				Fill(reader, rows, 0, int.MaxValue);
				// As in the dynamic Find, count defaults to the rows returned when no total result
				// set follows.
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (reader.GetInt32(0));
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch (Exception)
			{
				throw;
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}

		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// Gets a row from the Import table by it's index.
		/// </summary>
		/// <remarks>Generated from GetByIdRow(System.Int32 idRow)</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idRow">The key to look up the field that holds the index</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override Import GetByIdRow(TransactionManager transactionManager, System.Int32 idRow, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_GetByIdRow", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@IdRow", System.Data.DbType.Int32, idRow);
			IDataReader reader = null;
			TList<Import> rows = new TList<Import>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdRow", rows));
				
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
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (reader.GetInt32(0));
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdRow", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// idRow is the primary key, so more than one row means the data is inconsistent and
			// raises a DataException, while zero rows returns null.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");		
			}
		}
		
		/// <summary>
		/// Gets rows from the Import table by it's index.
		/// </summary>
		/// <remarks>Generated from GetByCatid(System.Int32 catid)</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="catid">The key to look up the field that holds the index</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<Import> GetByCatid(TransactionManager transactionManager, System.Int32 catid, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_GetByCatid", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Catid", System.Data.DbType.Int32, catid);
			IDataReader reader = null;
			TList<Import> rows = new TList<Import>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCatid", rows));
				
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
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (reader.GetInt32(0));
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCatid", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}
		
		/// <summary>
		/// Gets rows from the Import table by it's index.
		/// </summary>
		/// <remarks>Generated from GetByLanguage(System.String language)</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="language">The key to look up the field that holds the index</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<Import> GetByLanguage(TransactionManager transactionManager, System.String language, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_GetByLanguage", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Language", System.Data.DbType.String, language);
			IDataReader reader = null;
			TList<Import> rows = new TList<Import>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByLanguage", rows));
				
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
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (reader.GetInt32(0));
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByLanguage", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}
		
		/// <summary>
		/// Gets rows from the Import table by it's index.
		/// </summary>
		/// <remarks>Generated from GetByResourcetype(System.Nullable`1[System.Int32] resourcetype)</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="resourcetype">The key to look up the field that holds the index</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<Import> GetByResourcetype(TransactionManager transactionManager, System.Nullable<System.Int32> resourcetype, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_GetByResourcetype", _useStoredProcedure);
			
			// A null resourcetype is passed through as is; whether that matches NULL rows is up to
			// the procedure.
			database.AddInParameter(commandWrapper, "@Resourcetype", System.Data.DbType.Int32, resourcetype);
			IDataReader reader = null;
			TList<Import> rows = new TList<Import>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByResourcetype", rows));
				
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
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (reader.GetInt32(0));
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByResourcetype", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}
		
		#endregion

		#region BulkInsert

		/// <summary>
		/// Bulk inserts the added <see cref="Import"/> records. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The list of <see cref="Import"/> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, obtenia.Entities.TList<Import> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// Bulk copy joins the caller's connection and transaction only when the transaction is
			// open; otherwise it opens its own connection and the load is not part of the caller's
			// transaction.
			if ((transactionManager != null) && (transactionManager.IsOpen))
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce check constraints, which bulk copy
				// otherwise skips.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// 360 seconds allows large loads; the default bulk copy timeout is 30 seconds.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "Import";
			
			DataTable dt = new DataTable();

			// The column names here, the mappings below and the Import table's column names must
			// all match, or WriteToServer fails.
			DataColumn idRowColumn = dt.Columns.Add("idRow", typeof(System.Int32));
			idRowColumn.AllowDBNull = false;

			DataColumn catidColumn = dt.Columns.Add("catid", typeof(System.Int32));
			catidColumn.AllowDBNull = false;

			DataColumn resourcetypeColumn = dt.Columns.Add("resourcetype", typeof(System.Int32));
			resourcetypeColumn.AllowDBNull = true;

			DataColumn valueColumn = dt.Columns.Add("value", typeof(System.String));
			valueColumn.AllowDBNull = true;

			DataColumn titleColumn = dt.Columns.Add("title", typeof(System.String));
			titleColumn.AllowDBNull = true;

			DataColumn languageColumn = dt.Columns.Add("language", typeof(System.String));
			languageColumn.AllowDBNull = true;

			DataColumn idLabelColumn = dt.Columns.Add("idLabel", typeof(System.Int32));
			idLabelColumn.AllowDBNull = true;

			
			bulkCopy.ColumnMappings.Add("idRow", "idRow");
			bulkCopy.ColumnMappings.Add("catid", "catid");
			bulkCopy.ColumnMappings.Add("resourcetype", "resourcetype");
			bulkCopy.ColumnMappings.Add("value", "value");
			bulkCopy.ColumnMappings.Add("title", "title");
			bulkCopy.ColumnMappings.Add("language", "language");
			bulkCopy.ColumnMappings.Add("idLabel", "idLabel");

			// Only entities in the Added state are copied; modified or deleted ones in the list
			// are silently ignored.
			foreach(Import entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dt.NewRow();

					row["idRow"] = entity.IdRow;
					row["catid"] = entity.Catid;
					// Nullable values are mapped to DBNull explicitly because a DataRow cannot
					// hold a null reference.
					row["resourcetype"] = (entity.Resourcetype == null) ? DBNull.Value : (System.Object)entity.Resourcetype;
					row["value"] = entity.Value;
					row["title"] = entity.Title;
					row["language"] = entity.Language;
					row["idLabel"] = (entity.IdLabel == null) ? DBNull.Value : (System.Object)entity.IdLabel;
				
					dt.Rows.Add(row);
				}
			}
		
			// If WriteToServer throws, no entity is accepted, so they stay Added and can be
			// retried.
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				// Gives back the connection the copy opened itself; a transaction's connection stays open.
				bulkCopy.Close();
			}
			// States are accepted only after a successful write, and again only for the Added
			// ones, so the two loops pick the same entities.
			foreach (Import entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}

		#endregion BulkInsert
	
		#region Insert Methods

		/// <summary>
		///	Insert a record to the Import table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Import</param>
		/// <remarks>After inserting the entity, the EntityState property is set to EntityState.Unchanged.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override System.Boolean Insert(TransactionManager transactionManager, Import entity)
		{

			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_Insert", _useStoredProcedure);
			
			// IdRow is an output parameter: the database assigns the key, and any IdRow set on the
			// entity beforehand is ignored.
			database.AddOutParameter(commandWrapper, "@IdRow", System.Data.DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@Catid", System.Data.DbType.Int32, entity.Catid);
			database.AddInParameter(commandWrapper, "@Resourcetype", System.Data.DbType.Int32, (entity.Resourcetype == null) ? DBNull.Value : (System.Object)(entity.Resourcetype));
			database.AddInParameter(commandWrapper, "@Value", System.Data.DbType.String, entity.Value);
			database.AddInParameter(commandWrapper, "@Title", System.Data.DbType.String, entity.Title);
			database.AddInParameter(commandWrapper, "@Language", System.Data.DbType.String, entity.Language);
			database.AddInParameter(commandWrapper, "@IdLabel", System.Data.DbType.Int32, (entity.IdLabel == null) ? DBNull.Value : (System.Object)(entity.IdLabel));
			int results = 0;

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The generated key is copied back before AcceptChanges so the entity leaves Insert
			// holding its database identity.
			entity.IdRow = (System.Int32) database.GetParameterValue(commandWrapper, "@IdRow");
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));

            // A zero row count reports failure, but the entity has already been accepted and given
            // the returned IdRow.
            return (results == 0) ? false : true;
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Update records to the Import table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Import</param>
		/// <remarks>After updating the entity, the EntityState property is set to EntityState.Unchanged.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, Import entity)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Import_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@IdRow", System.Data.DbType.Int32, entity.IdRow);
			database.AddInParameter(commandWrapper, "@Catid", System.Data.DbType.Int32, entity.Catid);
			database.AddInParameter(commandWrapper, "@Resourcetype", System.Data.DbType.Int32, (entity.Resourcetype == null) ? DBNull.Value : (System.Object)(entity.Resourcetype));
			database.AddInParameter(commandWrapper, "@Value", System.Data.DbType.String, entity.Value);
			database.AddInParameter(commandWrapper, "@Title", System.Data.DbType.String, entity.Title);
			database.AddInParameter(commandWrapper, "@Language", System.Data.DbType.String, entity.Language);
			database.AddInParameter(commandWrapper, "@IdLabel", System.Data.DbType.Int32, (entity.IdLabel == null) ? DBNull.Value : (System.Object)(entity.IdLabel));
			int results = 0;

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// stop tracking if tracking enabled
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			// Any non-zero row count reads as success; zero means no row with that IdRow was
			// found.
			return Convert.ToBoolean(results);
		}

		#endregion
		
		
			#region TruncateTable

	/// <summary>
	/// Always runs a stored procedure regardless of UseStoredProcedure; start and pageLength are
	/// not used.
	/// </summary>
	public override void TruncateMainTables(TransactionManager transactionManager, System.Int32 start, System.Int32 pageLength)
	{
	    SqlDatabase database = new SqlDatabase(_connectionString);
		System.Data.Common.DbCommand commandWrapper = database.GetStoredProcCommand("dbo._Import_TruncateMainTables");
		OnDataRequesting(new CommandEventArgs(commandWrapper, "TruncateMainTables", (IEntity)null));
		
		if (transactionManager != null)
		{
			// Inside a transaction manager this runs on the caller's transaction, so its effect
			// depends on that transaction committing.
			Utility.ExecuteNonQuery(transactionManager, commandWrapper);
		}
		else
		{
			Utility.ExecuteNonQuery(database, commandWrapper);
		}
		
		OnDataRequested(new CommandEventArgs(commandWrapper, "TruncateMainTables", (IEntity)null));
		
	}
	#endregion
			#region PostProcess

	/// <summary>
	/// Meant to follow an import and, like TruncateMainTables, always calls its stored procedure
	/// and ignores start and pageLength.
	/// </summary>
	public override void PostProcess(TransactionManager transactionManager, System.Int32 start, System.Int32 pageLength)
	{
	    SqlDatabase database = new SqlDatabase(_connectionString);
		System.Data.Common.DbCommand commandWrapper = database.GetStoredProcCommand("dbo._Import_PostProcess");
		OnDataRequesting(new CommandEventArgs(commandWrapper, "PostProcess", (IEntity)null));
		
		if (transactionManager != null)
		{
			Utility.ExecuteNonQuery(transactionManager, commandWrapper);
		}
		else
		{
			Utility.ExecuteNonQuery(database, commandWrapper);
		}
		
		OnDataRequested(new CommandEventArgs(commandWrapper, "PostProcess", (IEntity)null));
		
	}
	#endregion
		
		
		#endregion
	} // end class
}
