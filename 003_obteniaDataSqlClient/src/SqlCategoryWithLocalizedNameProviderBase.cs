#region Using Directives

using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;
#endregion

namespace obtenia.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the <see cref="CategoryWithLocalizedNameProviderBase"/> for the
	/// <c>CategoryWithLocalizedName</c> view.
	/// </summary>
	public abstract class SqlCategoryWithLocalizedNameProviderBase : CategoryWithLocalizedNameProviderBase
	{
		#region Private Variables

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SqlCategoryWithLocalizedNameProviderBase class.
		/// </summary>
		public SqlCategoryWithLocalizedNameProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SqlCategoryWithLocalizedNameProviderBase class.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">Specify <c>true</c> to use stored procedures; otherwise <c>false</c>.</param>
		/// <param name="providerInvariantName">The ADO.NET Data Provider invariant name.</param>
		public SqlCategoryWithLocalizedNameProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Properties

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
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion

		#region Get Methods

		/// <summary>
		/// 	Gets the rows of the view that match the where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria used to select the records.  Do not include "WHERE" in this clause.</param>
		/// <param name="orderBy">The criteria used to sort the records.  Do not include "ORDER BY" in this clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a VList of CategoryWithLocalizedName objects.</returns>
		/// <remarks>Uses the stored procedure <c>usp_CategoryWithLocalizedName_Get</c>.</remarks>
		public override VList<CategoryWithLocalizedName> Get(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_CategoryWithLocalizedName_Get", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);

			return Execute(transactionManager, database, dbCommand, "Get", start, pageLength, -1, out count);
		}

		/// <summary>
		/// 	Gets All rows from the view.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a VList of CategoryWithLocalizedName objects.</returns>
		/// <remarks>Uses the stored procedure <c>usp_CategoryWithLocalizedName_Get_List</c>.</remarks>
		public override VList<CategoryWithLocalizedName> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_CategoryWithLocalizedName_Get_List", _useStoredProcedure);

			return Execute(transactionManager, database, dbCommand, "GetAll", start, pageLength, -1, out count);
		}

		/// <summary>
		/// 	Gets a page of rows from the view based on the specified WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria used to select the records.  Do not include "WHERE" in this clause.</param>
		/// <param name="orderBy">The criteria used to sort the records.  Do not include "ORDER BY" in this clause.</param>
		/// <param name="start">Page index at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a VList of CategoryWithLocalizedName objects.</returns>
		/// <remarks>Uses the stored procedure <c>usp_CategoryWithLocalizedName_GetPaged</c>.</remarks>
		public override VList<CategoryWithLocalizedName> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_CategoryWithLocalizedName_GetPaged", _useStoredProcedure);

			if (dbCommand.CommandType == CommandType.Text && dbCommand.CommandText != null)
			{
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));
			}

			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);

			// The procedure pages on the server, so every returned row is kept.
			return Execute(transactionManager, database, dbCommand, "GetPaged", 0, int.MaxValue, null, out count);
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// 	Finds rows of the view that match the specified <see cref="IFilterParameterCollection"/> collection.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <c>FilterParameter</c> objects.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows found.</param>
		/// <returns>Returns a VList of CategoryWithLocalizedName objects.</returns>
		public override VList<CategoryWithLocalizedName> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;

			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.usp_CategoryWithLocalizedName_Find_Dynamic", typeof(CategoryWithLocalizedNameColumn), sqlParams, orderBy, start, pageLength);

			for (int i = 0; i < sqlParams.Count; i ++)
			{
				SqlFilterParameter param = sqlParams[i];
				database.AddInParameter(dbCommand, param.Name, param.DbType, param.GetValue());
			}

			// The dynamic command pages on the server, so every returned row is kept.
			return Execute(transactionManager, database, dbCommand, "Find", 0, int.MaxValue, null, out count);
		}

		#endregion

		#region Helper Functions

		/// <summary>
		/// Runs the command, fills the rows from start to start + pageLength and reads the total
		/// count from the second result set when there is one.
		/// </summary>
		/// <param name="noTotal">The count when no total is returned; null for the number of rows read.</param>
		private VList<CategoryWithLocalizedName> Execute(TransactionManager transactionManager, SqlDatabase database, DbCommand dbCommand, string method, int start, int pageLength, int? noTotal, out int count)
		{
			IDataReader reader = null;
			VList<CategoryWithLocalizedName> tmp = new VList<CategoryWithLocalizedName>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, method, tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				Fill(reader, tmp, start, pageLength);
				count = noTotal.HasValue ? noTotal.Value : tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(dbCommand, method, tmp));
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				dbCommand = null;
			}

			return tmp;
		}

		#endregion
	} // end class
} // end namespace
