#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;
#endregion

namespace obtenia.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the CategoryProviderBase.
	/// </summary>
	public abstract class SqlCategoryProviderBase : CategoryProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		/// <summary>
		/// Initializes a new instance of the SqlCategoryProviderBase class.
		/// </summary>
		public SqlCategoryProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the SqlCategoryProviderBase class.
		/// </summary>
		public SqlCategoryProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;	
		}

		/// <summary>
		/// Gets or sets the ConnectionString property.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}	
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
	
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
		public string ProviderInvariantName		
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets TList&lt;Category&gt; series by IdResource.
		///		Table="Category"
		///		Column="idResource"
		/// </summary>
		/// <param name="idResource"></param>
		/// <returns>Returns a typed collection of Category objects.</returns>
		public override TList<Category> GetByIdResourceFromResourcePerCategory(TransactionManager transactionManager, System.Int32 idResource, int start, int pageLength, out int count)
		{
			DbCommand dbCommand = null;
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// When _useStoredProcedure is false the wrapper supplies equivalent SQL text for the
			// same procedure name, so parameter names must match in both forms.
			dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_GetByIdResourceFromResourcePerCategory", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@IdResource", DbType.Int32, idResource);
			
			IDataReader reader = null;
			
			TList<Category> tmp = new TList<Category>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByIdResourceFromResourcePerCategory", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// Fill pages on the client; the second result set, when present, holds the total
				// row count, otherwise count is left at -1.
				Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByIdResourceFromResourcePerCategory", tmp));
				
			}
			finally
			{
				// The reader is closed even when Fill or the events throw, which also releases the
				// connection it holds when no transaction was given.
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}
			
			return tmp;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="id">Implements the id table.<br/></param>
		/// <remarks></remarks>
		/// <returns>Returns true if operation is successful otherwise false.</returns>	
		public override bool Delete(TransactionManager transactionManager, System.Int32 id)
		{
			DbCommand dbCommand = null;
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_Delete", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, id);
			// Unlike the readers, Delete, Insert and Update raise DataRequesting outside any try
			// block, so a failed call raises no DataRequested event and the command is not
			// cleared.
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
			
			// The deleted key is removed from the entity tracker even when no row was affected, so
			// a stale cached instance is never returned for that id.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				Type _type = typeof(Category);
				string pKey = EntityLocator.ConstructKeyFromPkItems(_type, new object[] { id });
				EntityManager.StopTracking(pKey);
			}
			
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			
			// Zero affected rows means no row had this id, and is reported as false, not as an
			// error.
			if (results == 0)
			{
				return false;
			}
			
			dbCommand = null;
			
			return System.Convert.ToBoolean(results);
		}
		#endregion

		
		#region Find Methods
		
		/// <summary>
		/// 	Finds rows in the DataSource that match the specified where clause.
		/// </summary>
		/// <param name="count">output parameter for total row count.</param>
		/// <param name="pageLength">When using paging, this is the page size.</param>
		/// <param name="start">When using paging, this is the starting row.</param>
		/// <param name="whereClause">The criteria used to select the records.  Do not include "WHERE" in this clause.</param>
		/// <remarks>Operators must be capitalized (OR, AND)<br/>String values must be enclosed in single quotes: 'string value'</remarks>
		///		Support: = | OR | AND
		///		 return typed collection.
		/// <returns>returns a <see cref="TList&lt;Category&gt;"/> class.</returns>
		public override TList<Category> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Any semicolon makes the whole search return an empty list rather than run, so a
			// where clause can never carry a second statement; count stays -1 in that case.
			if (whereClause.IndexOf(";") > -1) return new TList<Category>();
			
			DbCommand dbCommand = null;
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_Find", _useStoredProcedure);
			
			// Determine if the operator is "OR"
			bool IsSearchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0)
				IsSearchUsingOR = true;
				
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, IsSearchUsingOR);
			
			// All three filters start as DBNull so a column not named in the clause reaches the
			// procedure as null.
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(dbCommand, "@IdLabel", DbType.Int32, DBNull.Value);
			database.AddInParameter(dbCommand, "@ParentId", DbType.Int32, DBNull.Value);
			
			// AND and OR are both turned into one separator, so mixed clauses are not evaluated as
			// written: the only record of the operator is @SearchUsingOR, which is true when " OR
			// " appears anywhere. The matching is case sensitive, so lower-case "and" or "or" is
			// not split and ends in the ArgumentException below.
			whereClause = whereClause.Replace(" AND ", "|");
			whereClause = whereClause.Replace(" OR ", "|");
			string[] list = whereClause.ToLower().Split('|');
			char[] splitArr1 = new char[1]{'='};
			char[] splitArr2 = new char[]{'\''};
			foreach(string item in list)
			{
				// The trailing space or "=" in each test keeps "id" from matching "idlabel";
				// checking "id" first is only correct because of that.
				if (item.Trim().StartsWith("id ") || item.Trim().StartsWith("id="))
				{
					// Remove(0,2) drops the column name, then the "=" and quotes are trimmed, so
					// "id = '5'" gives "5". The value is lower-cased by the split above, which
					// matters only for non-numeric text. The counts 2, 7 and 8 must stay equal to
					// the lengths of "id", "idlabel" and "parentid".
					database.SetParameterValue(dbCommand, "@Id", item.Trim().Remove(0,2).Trim().TrimStart(splitArr1).Trim().Trim(splitArr2));
				}
				else if (item.Trim().StartsWith("idlabel ") || item.Trim().StartsWith("idlabel="))
				{
					database.SetParameterValue(dbCommand, "@IdLabel", item.Trim().Remove(0,7).Trim().TrimStart(splitArr1).Trim().Trim(splitArr2));
				}
				else if (item.Trim().StartsWith("parentid ") || item.Trim().StartsWith("parentid="))
				{
					database.SetParameterValue(dbCommand, "@ParentId", item.Trim().Remove(0,8).Trim().TrimStart(splitArr1).Trim().Trim(splitArr2));
				}
				else
				{
					// A term on any other column, or any other operator such as LIKE or <, is
					// rejected instead of being silently ignored.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}
	
			IDataReader reader = null;
			
			TList<Category> tmp = new TList<Category>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Fill(reader, tmp, start, pageLength);
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", tmp));
				
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}
			
			return tmp;
		}
		
		
		/// <summary>
		/// 	Finds rows in the DataSource that match the specified <see cref="IFilterParameterCollection"/> collection.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count"></param>
		/// <param name="orderBy"></param>
		/// <returns></returns>
		public override TList<Category> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{			
		    SqlFilterParameterCollection sqlParams = null;
			
			// A null parameter collection means no filter, which returns every row within the
			// paging range.
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
			
			DbCommand dbCommand = null;
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_Find_Dynamic", typeof(CategoryColumn), sqlParams, orderBy, start, pageLength);

			for (int i = 0; i < sqlParams.Count; i ++)
			{	    
			    SqlFilterParameter param = sqlParams[i];
			    database.AddInParameter(dbCommand, param.Name, param.DbType, param.GetValue());
			}
			
			TList<Category> tmp = new TList<Category>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				// The dynamic command already applies start and pageLength on the server, so every
				// returned row is kept here; passing start again would skip rows twice.
				Fill(reader, tmp, 0, int.MaxValue);
				// Falls back to the number of rows read when no second result set supplies a
				// total.
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);						
					}
				}	
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", tmp));
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}
			
			return tmp;
		}
		#endregion
		
		#region Get Methods

		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Category objects.</returns>
		public override TList<Category> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			
			TList<Category> tmp = new TList<Category>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", tmp));
				
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}
			
			return tmp;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">The criteria used to select the records.  Do not include "WHERE" in this clause.</param>
		/// <param name="orderBy">The criteria used to sort the records.  Do not include "ORDER BY" in this clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a typed collection of Category objects.</returns>
		public override TList<Category> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_GetPaged", _useStoredProcedure);
			
			// we don't want to risk the chance of having collisions with other dynamic T-SQL so we give these params
			// a weird name to prevent collision which is something like @<GUID>PageIndex and @<GUID>PageSize
			if(dbCommand.CommandType == CommandType.Text && dbCommand.CommandText != null)
			{
				// The GUID fragment is appended only when the command is text, so several paged
				// queries batched into one dynamic T-SQL script do not declare the page-index
				// variable twice; stored procedure calls keep the plain name. Eight hex characters
				// of a "N"-formatted GUID are used, so a name such as @PageIndex becomes
				// @PageIndex3f9a01bc.
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));
			}

			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			TList<Category> tmp = new TList<Category>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetPaged", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// Paging is done by the procedure through @PageIndex and @PageSize, so the reader
				// is filled in full; count defaults to the page row count until a total is read.
				Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = (int) reader.GetInt32(0);						
					}
				}	
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", tmp));
				
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}
			
			return tmp;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the parent id.
		/// </summary>
		/// <param name="parentId">The value used to retrieve a list from the DataSource.
		///		Table="Category"
		///		Column="parentId"
		/// </param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Category objects.</returns>
		public override TList<Category> GetByParentId(TransactionManager transactionManager, System.Nullable< Int32 > parentId, int start, int pageLength, out int count)
		{
					
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_GetByParentId", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@ParentId", DbType.Int32, parentId);
			
			IDataReader reader = null;
			
			TList<Category> tmp = new TList<Category>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByParentId", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByParentId", tmp));
				
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}
			
			return tmp;
			
		}
			
		/// <summary>
		/// 	Gets rows from the DataSource based on the label id.
		/// </summary>
		/// <param name="idLabel">The value used to retrieve a list from the DataSource.
		///		Table="Category"
		///		Column="idLabel"
		/// </param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Category objects.</returns>
		public override TList<Category> GetByIdLabel(TransactionManager transactionManager, System.Int32 idLabel, int start, int pageLength, out int count)
		{
					
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_GetByIdLabel", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@IdLabel", DbType.Int32, idLabel);
			
			IDataReader reader = null;
			
			TList<Category> tmp = new TList<Category>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByIdLabel", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByIdLabel", tmp));
				
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}
			
			return tmp;
			
		}
			
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id">Implements the id table.<br/></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the Category class.</returns>
		public override Category GetById(TransactionManager transactionManager, System.Int32 id, int start, int pageLength, out int count)
		{
					
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_GetById", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, id);
			
			IDataReader reader = null;
			
			TList<Category> tmp = new TList<Category>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetById", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// start and pageLength are still applied here, so a start past zero would skip the
				// single matching row and return null.
				Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetById", tmp));
				
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}
			
			// A primary key lookup must give at most one row; more than one means the key is not
			// unique and is reported as a DataException rather than returning an arbitrary row.
			if (tmp.Count == 1)
			{
				return tmp[0];	
			}
			else if (tmp.Count == 0)
			{			
				return null;			
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}		
		}
		
		#endregion Get Methods
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a <see cref="obtenia.Entities.Category"/> object using the BulkCopy (MSSQL) methods.
		/// </summary>
		/// <param name="entities">list of <see cref="obtenia.Entities.Category"/> objects to insert in bulk.</param>
		/// <example>
		/// The following examples show how to bulk insert a <see cref="TList&lt;entity&gt;"/> collection into the DataSource.
		/// <code>
		///		Category entity = new Category();
		///		TList&lt;Category&gt; insertList = new TList&lt;Category&gt;();
		///		entity.Property = &lt;&gt;;
		///		insertList.Add(entity);
		///		
		///		entity = new Category(); 
		///		entity.Property = &lt;&gt;;
		///		insertList.Add(entity);
		/// 
		///		DataRepository.Provider.BulkInsert(insertList);
		/// </code>
		/// </example>
		public override void BulkInsert(TransactionManager transactionManager, TList<Category> entities)
		{	
			SqlBulkCopy sbc = null;
			
			// An open transaction forces the bulk copy onto the same connection and transaction,
			// so the rows commit or roll back with the rest of the work; otherwise it opens its
			// own connection and commits on its own.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which it otherwise skips for bulk loads.
				sbc = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				sbc = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout is in seconds, here six minutes, in place of the 30-second default.
			sbc.BulkCopyTimeout = 360;
			sbc.DestinationTableName = "Category";
			DataTable dataTable = new DataTable();
			DataColumn dataColumn;

			// Column names and types must match the Category table; the mappings below bind them
			// by name, so a renamed column must change in both places.
			dataColumn = dataTable.Columns.Add("id", typeof(System.Int32));dataColumn.AllowDBNull = false;
			dataColumn = dataTable.Columns.Add("idLabel", typeof(System.Int32));dataColumn.AllowDBNull = false;
			dataColumn = dataTable.Columns.Add("parentId", typeof(System.Int32));dataColumn.AllowDBNull = true;
		
			sbc.ColumnMappings.Add("id","id");
			sbc.ColumnMappings.Add("idLabel","idLabel");
			sbc.ColumnMappings.Add("parentId","parentId");

			DataRow row;
			foreach(Category entity in entities)
			{
				// Only entities marked Added are copied, so modified or unchanged items in the
				// same list are neither written nor reset below.
				if (entity.EntityState == EntityState.Added)
				{
					row = dataTable.NewRow();
					
					row["id"] = entity.Id;
					row["idLabel"] = entity.IdLabel;
					// A null ParentId must become DBNull, since a DataRow cannot hold a C# null.
					row["parentId"] = (entity.ParentId==null) ? DBNull.Value : (object)entity.ParentId;
					dataTable.Rows.Add(row);
				}
			}
			
			try
			{
				sbc.WriteToServer(dataTable);
			}
			finally
			{
				// Gives back the connection the copy opened itself; a transaction's connection stays open.
				sbc.Close();
			}
			
			// Changes are accepted only after WriteToServer returns; if the copy throws, the
			// entities stay Added and can be retried.
			foreach(Category entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// 	Inserts a Category object into the datasource using a stored procedure or Direct SQL.
		/// </summary>
		/// <param name="entity">The <see cref="obtenia.Entities.Category"/> object to insert.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, Category entity)
		{					
			DbCommand dbCommand = null;		
			SqlDatabase database = new SqlDatabase(_connectionString);	
			dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_Insert", _useStoredProcedure);
						
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, entity.Id);
				
			database.AddInParameter(dbCommand, "@IdLabel", DbType.Int32, entity.IdLabel);
				
			database.AddInParameter(dbCommand, "@ParentId", DbType.Int32, entity.ParentId.HasValue ? (object)entity.ParentId : (object)DBNull.Value);
			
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

			// OriginalId is set from Id so a later Update can find the row even if Id is changed
			// before then.
			entity.OriginalId = entity.Id;
			entity.AcceptChanges();		

				OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));
						
			return (System.Convert.ToBoolean(results));
		}
	   #endregion 
		
		#region Update Methods
		
		/// <summary>
		/// Update an existing row in the datasource with the values of the entity object.
		/// </summary>
		/// <param name="entity">The <see cref="obtenia.Entities.Category"/> object to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, obtenia.Entities.Category entity)
		{						
			DbCommand dbCommand = null;		
			SqlDatabase database = new SqlDatabase(_connectionString);
			dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_Category_Update", _useStoredProcedure);
			
			
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, entity.Id);
			
			// The old key is passed alongside the new one so the procedure can locate a row whose
			// Id is being changed.
			database.AddInParameter(dbCommand, "@OriginalId", DbType.Int32, entity.OriginalId);
					
			database.AddInParameter(dbCommand, "@IdLabel", DbType.Int32, entity.IdLabel);
					
			database.AddInParameter(dbCommand, "@ParentId", DbType.Int32, entity.ParentId.HasValue ? (object)entity.ParentId : (object)DBNull.Value);
				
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
			
			// The entity is dropped from tracking before AcceptChanges, so the next lookup by this
			// key does not hand back the cached instance.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// After the update the current Id becomes the original key for any further update.
			entity.OriginalId = entity.Id;
			entity.AcceptChanges();
			

				OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));

						
			return (System.Convert.ToBoolean(results));
		}
		
		#endregion
	}//end class
}//end namespace
