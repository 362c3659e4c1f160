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

#region obtenia.Data.SqlClient.SqlResourceTypeProviderBase
namespace obtenia.Data.SqlClient
{	
	/// <summary>
	/// This class is the base class for any <see cref="ResourceTypeProviderBase"/> implementation.
	/// It exposes methods to access a SQL-based datasource based on the <see cref="Database"/> type.
	/// </summary>
	public abstract class SqlResourceTypeProviderBase : ResourceTypeProviderBase
	{
		#region Private Members
		
		private string _connectionString;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
		
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlResourceTypeProviderBase"/> instance.
		/// </summary>
		public SqlResourceTypeProviderBase()
		{
		}

		/// <summary>
		/// Creates a new <see cref="obtenia.Data.SqlClient.SqlResourceTypeProviderBase"/> instance using
		/// the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">A boolean value indicating whether to use a stored procedure or inline text within the ADO.NET command object.
		///  Specify <c>true</c> to use a stored procedure; otherwise <c>false</c>.</param>
		/// <param name="providerInvariantName">The provider name for the given ADO.NET Data Provider library's invariant name.</param>
		public SqlResourceTypeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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

		#region obtenia.Data.Bases.ResourceTypeProviderBase Methods
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Uses the stored procedure <c>usp_ResourceType_Delete</c>.
		/// </remarks>
		/// <exception cref="System.ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override bool Delete(TransactionManager transactionManager, System.Int32 id)
		{
			int results = 0;
			SqlDatabase database = new SqlDatabase(_connectionString);				
					
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_Delete", UseStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, id);
			
			OnDataRequesting(new CommandEventArgs(dbCommand, "Delete"));		
		
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(ResourceType), id);
				EntityManager.StopTracking(entityKey);
			}
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			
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
		///		Finds ResourceTypes records using dynamic SQL.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria to find the satisfying rows.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>Returns a typed collection of ResourceType objects.</returns>
		/// <remarks>
		/// Operators must be capitalized (AND, OR)
		/// String values must be seperated by single quotes "'"
		/// </remarks>
		/// <exception cref="System.ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override TList<ResourceType> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;

			if ( whereClause.IndexOf(";") > -1 )
			{
				return new TList<ResourceType>();
			}

			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_Find", UseStoredProcedure);
			bool searchUsingOR = false;
			if ( whereClause.IndexOf(" OR ") > 0 )
			{
				searchUsingOR = true;
			}
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@Name", DbType.String, System.DBNull.Value);
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parts = whereClause.ToLower().Split('|');

			char[] split = new char[1]{'='};
			char[] trimChar = new char[1]{'\''};
			foreach ( string s in parts ) 
			{
				if ( s.Trim().StartsWith("id ") || s.Trim().StartsWith("id="))
				{
					database.SetParameterValue(dbCommand, "@Id", s.Trim().Remove(0, 2).Trim().TrimStart(split).Trim().Trim(trimChar));
				}
				else if ( s.Trim().StartsWith("name ") || s.Trim().StartsWith("name="))
				{
					database.SetParameterValue(dbCommand, "@Name", s.Trim().Remove(0, 4).Trim().TrimStart(split).Trim().Trim(trimChar));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}

			IDataReader reader = null;
			TList<ResourceType> entityTList = new TList<ResourceType>();
			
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
				
				Fill(reader, entityTList, start, pageLength);			
				
				if ( reader.NextResult() )
				{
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
			
			return entityTList;
		}

		
		
		/// <summary>
		///		Finds ResourceTypes records using Filter Paramerers.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <c>FilterParameter</c> objects.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>Returns a typed collection of ResourceType objects.</returns>
		/// <remarks>This overridden Find method takes additional FilterParameter collection as argument</remarks>
		public override TList<ResourceType> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParams = null;
			if ( parameters == null )
			{
				sqlFilterParams = new SqlFilterParameterCollection();
			}
			else
			{
				sqlFilterParams  = parameters.GetParameters();
			}

			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_Find_Dynamic", typeof(ResourceTypeColumn), sqlFilterParams, orderBy, start , pageLength);
			
			for(int i=0;i < sqlFilterParams.Count; i++)
			{
				SqlFilterParameter filter = sqlFilterParams[i];
				database.AddInParameter(dbCommand, filter.Name, filter.DbType, filter.GetValue());
			}
			
			TList<ResourceType> entityTList = new TList<ResourceType>();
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
				
				Fill(reader, entityTList, 0, Int32.MaxValue);
				count = entityTList.Count;
				if ( reader.NextResult() )
				{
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

			return entityTList;
		}

		
		
		/// <summary>
		///		Gets All ResourceTypes as a <see cref="obtenia.Entities.TList{ResourceType}"/>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>A <see cref="obtenia.Entities.TList{ResourceType}"/> object.</returns>
		/// <remarks>
		/// Uses the stored procedure <c>usp_ResourceType_Get_List</c>.
		/// </remarks>
		/// <exception cref="System.ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override TList<ResourceType> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{		
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_Get_List", UseStoredProcedure);

			IDataReader reader = null;
			TList<ResourceType> entityTList = new TList<ResourceType>();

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

				if ( reader.NextResult() )
				{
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
			
			return entityTList;		
		}
		
		
		
		/// <summary>
		///		Gets a page of ResourceType objects. Returns a typed List of ResourceType objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (-Filter).</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of ResourceType objects.</returns>		
		/// <remarks>If transactionManager is null, a connection is made to the database using the ConnectionString.</remarks>
		/// <exception cref="ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		/// <remarks>
		/// Uses the stored procedure <c>usp_ResourceType_GetPaged</c>.
		/// </remarks>
		public override TList<ResourceType> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_GetPaged", UseStoredProcedure);
			
			if ((dbCommand.CommandType == CommandType.Text) && (dbCommand.CommandText != null))
			{
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(dbCommand, "@WhereClause",  DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy",  DbType.String, orderBy);
			database.AddInParameter(dbCommand, "@PageIndex",  DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize",  DbType.Int32, pageLength );
			IDataReader reader = null;
			TList<ResourceType> entityTList = new TList<ResourceType>();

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
				count = entityTList.Count;
				
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", entityTList));
			}
			catch
			{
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
		/// <returns>Returns an instance of the <see cref="obtenia.Entities.ResourceType"/> class.</returns>
		/// <remarks>This method overload uses paging.</remarks>
		/// <remarks>If transactionManager is null, a connection is made to the database using the ConnectionString.</remarks>
		/// <remarks>
		/// Uses the stored procedure <c>usp_ResourceType_GetById</c>.
		/// </remarks>
		/// <exception cref="ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override ResourceType GetById(TransactionManager transactionManager, System.Int32 id, int start, int pageLength, out int count)
		{	
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_GetById", UseStoredProcedure);
			
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, id);
			
			IDataReader reader = null;
			TList<ResourceType> entityTList = new TList<ResourceType>();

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
				
				Fill(reader, entityTList, start, pageLength);
				count = -1;

				if ( reader.NextResult() )
				{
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
		/// <param name="name">Name of ResourceType.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>Returns an instance of the <see cref="obtenia.Entities.ResourceType"/> class.</returns>
		/// <remarks>This method overload uses paging.</remarks>
		/// <remarks>If transactionManager is null, a connection is made to the database using the ConnectionString.</remarks>
		/// <remarks>
		/// Uses the stored procedure <c>usp_ResourceType_GetByName</c>.
		/// </remarks>
		/// <exception cref="ArgumentException">OnDataRequesting, OnDataRequested calls.</exception>
		public override ResourceType GetByName(TransactionManager transactionManager, System.String name, int start, int pageLength, out int count)
		{	
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_GetByName", UseStoredProcedure);
			
			database.AddInParameter(dbCommand, "@Name", DbType.String, name);
			
			IDataReader reader = null;
			TList<ResourceType> entityTList = new TList<ResourceType>();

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

				if ( reader.NextResult() )
				{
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
		///		Bulk inserts a <c>TList&lt;ResourceType&gt;</c> into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The <c>TList&lt;ResourceType&gt;</c> object being updated.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ResourceType> entities)
		{
			SqlBulkCopy bulkCopy = null;
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;	
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
		    bulkCopy.BulkCopyTimeout = 360;
		    bulkCopy.DestinationTableName = "ResourceType";
		    
		    DataTable dataTable = new DataTable();
		    	    	    
			DataColumn idColumn = dataTable.Columns.Add("id", typeof(System.Int32));
			idColumn.AllowDBNull = false;
			DataColumn nameColumn = dataTable.Columns.Add("name", typeof(System.String));
			nameColumn.AllowDBNull = false;

			bulkCopy.ColumnMappings.Add("id", "id");
			bulkCopy.ColumnMappings.Add("name", "name");

			foreach(ResourceType entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = dataTable.NewRow();
				row["id"] = entity.Id;
				row["name"] = entity.Name;

				dataTable.Rows.Add(row);
			}

			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// Gives back the connection the copy opened itself; a transaction's connection stays open.
				bulkCopy.Close();
			}

			foreach(ResourceType entity in entities)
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
		///		Inserts a <see cref="obtenia.Entities.ResourceType"/> object in the database using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="obtenia.Entities.ResourceType"/> object to insert.</param>
		/// <returns>A boolean true if sucessful otherwise false.</returns>
		/// <remarks>
		/// Uses the Stored Procedure <c>usp_ResourceType_Insert</c>.
		/// </remarks>
		/// <Exception cref="System.ArgumentException">
		/// Error occured in OnDataRequesting, OnDataRequested calls.
		/// </Exception>
		public override System.Boolean Insert(TransactionManager transactionManager, ResourceType entity)
		{		
			SqlDatabase database = new SqlDatabase(_connectionString);		
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_Insert", UseStoredProcedure);
			database.AddOutParameter(dbCommand, "@Id", DbType.Int32, 4);
			database.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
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
		
			entity.Id = (System.Int32)database.GetParameterValue(dbCommand, "@Id");
			
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));
			return (Convert.ToBoolean(results));			
		}
		#endregion
		
		
		#region Update Methods
		
		/// <summary>
		///		Updates a <see cref="obtenia.Entities.ResourceType"/> object in the database using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="obtenia.Entities.ResourceType"/> object to update.</param>
		/// <returns>A boolean true if sucessful otherwise false.</returns>
		/// <remarks>
		/// Uses the Stored Procedure <c>usp_ResourceType_Update</c>.
		/// </remarks>
		/// <Exception cref="System.ArgumentException">
		/// Error occured in OnDataRequesting, OnDataRequested calls.
		/// </Exception>	
		public override System.Boolean Update(TransactionManager transactionManager, ResourceType entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);	
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_ResourceType_Update", UseStoredProcedure);
			
			database.AddInParameter(dbCommand, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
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
				
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
									
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));
			return (Convert.ToBoolean(results));
		}
		
		#endregion
	#endregion 
	} // end class
} // end namespace
#endregion
