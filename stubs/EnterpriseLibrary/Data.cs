// Stand-in for Microsoft Enterprise Library (Data Access Application Block): Database and SqlDatabase, handing every call on to ADO.NET.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// A database reached through an ADO.NET provider factory.
	/// </summary>
	public abstract class Database
	{
		#region Fields
		private readonly string connectionString;
		private readonly DbProviderFactory dbProviderFactory;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Database"/> class.
		/// </summary>
		protected Database(string connectionString, DbProviderFactory dbProviderFactory)
		{
			this.connectionString = connectionString;
			this.dbProviderFactory = dbProviderFactory;
		}

		/// <summary>
		/// Gets the connection string.
		/// </summary>
		public string ConnectionString
		{
			get { return connectionString; }
		}

		/// <summary>
		/// Fills the parameters of a stored procedure command from the server's description of it.
		/// </summary>
		protected abstract void DeriveParameters(DbCommand command);

		#region Commands and parameters

		/// <summary>
		/// Creates a new, closed connection for this database.
		/// </summary>
		public DbConnection CreateConnection()
		{
			DbConnection connection = dbProviderFactory.CreateConnection();
			connection.ConnectionString = connectionString;
			return connection;
		}

		/// <summary>
		/// Creates a command that calls a stored procedure.
		/// </summary>
		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			return CreateCommand(CommandType.StoredProcedure, storedProcedureName);
		}

		/// <summary>
		/// Creates a command that runs a SQL text.
		/// </summary>
		public DbCommand GetSqlStringCommand(string query)
		{
			return CreateCommand(CommandType.Text, query);
		}

		/// <summary>
		/// Adds an input parameter; a null value is sent as NULL.
		/// </summary>
		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Adds an output parameter.
		/// </summary>
		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Size = size;
			parameter.Direction = ParameterDirection.Output;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Sets the value of a parameter already added; a null value is sent as NULL.
		/// </summary>
		public void SetParameterValue(DbCommand command, string parameterName, object value)
		{
			command.Parameters[parameterName].Value = value ?? DBNull.Value;
		}

		/// <summary>
		/// Gets the value of a parameter, e.g. an output parameter after the command ran.
		/// </summary>
		public object GetParameterValue(DbCommand command, string name)
		{
			return command.Parameters[name].Value;
		}

		private DbCommand CreateCommand(CommandType commandType, string commandText)
		{
			DbCommand command = dbProviderFactory.CreateCommand();
			command.CommandType = commandType;
			command.CommandText = commandText;
			return command;
		}

		/// <summary>
		/// Creates a stored procedure command whose derived parameters take the given values in order.
		/// </summary>
		private DbCommand CreateCommand(string storedProcedureName, object[] parameterValues)
		{
			DbCommand command = GetStoredProcCommand(storedProcedureName);
			DeriveParameters(command);
			int i = 0;
			foreach (DbParameter parameter in command.Parameters)
			{
				if (parameter.Direction != ParameterDirection.ReturnValue && i < parameterValues.Length)
				{
					parameter.Value = parameterValues[i++] ?? DBNull.Value;
				}
			}
			return command;
		}

		/// <summary>
		/// Runs the command on a connection of its own, opened for the call and closed after it.
		/// </summary>
		private T OnOwnConnection<T>(DbCommand command, Func<DbCommand, T> execute)
		{
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				command.Connection = connection;
				return execute(command);
			}
		}

		private static DbCommand Enlist(DbCommand command, DbTransaction transaction)
		{
			command.Connection = transaction.Connection;
			command.Transaction = transaction;
			return command;
		}

		private DataSet Fill(DbCommand command)
		{
			DataSet dataSet = new DataSet();
			using (DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter())
			{
				adapter.SelectCommand = command;
				adapter.Fill(dataSet);
			}
			return dataSet;
		}

		#endregion

		#region ExecuteReader

		/// <summary>
		/// Runs the command on its own connection, which is closed when the reader is closed.
		/// </summary>
		public IDataReader ExecuteReader(DbCommand command)
		{
			DbConnection connection = CreateConnection();
			connection.Open();
			command.Connection = connection;
			try
			{
				return command.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		/// <summary>Runs the command within the transaction.</summary>
		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			return Enlist(command, transaction).ExecuteReader();
		}

		/// <summary>Runs a stored procedure with the given parameter values.</summary>
		public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteReader(CreateCommand(storedProcedureName, parameterValues));
		}

		/// <summary>Runs a stored procedure with the given parameter values within the transaction.</summary>
		public IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteReader(CreateCommand(storedProcedureName, parameterValues), transaction);
		}

		/// <summary>Runs a command text.</summary>
		public IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommand(commandType, commandText));
		}

		/// <summary>Runs a command text within the transaction.</summary>
		public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommand(commandType, commandText), transaction);
		}

		#endregion

		#region ExecuteNonQuery

		/// <summary>Runs the command and returns the number of rows affected.</summary>
		public int ExecuteNonQuery(DbCommand command)
		{
			return OnOwnConnection(command, c => c.ExecuteNonQuery());
		}

		/// <summary>Runs the command within the transaction.</summary>
		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			return Enlist(command, transaction).ExecuteNonQuery();
		}

		/// <summary>Runs a stored procedure with the given parameter values.</summary>
		public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteNonQuery(CreateCommand(storedProcedureName, parameterValues));
		}

		/// <summary>Runs a stored procedure with the given parameter values within the transaction.</summary>
		public int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteNonQuery(CreateCommand(storedProcedureName, parameterValues), transaction);
		}

		/// <summary>Runs a command text.</summary>
		public int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText));
		}

		/// <summary>Runs a command text within the transaction.</summary>
		public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText), transaction);
		}

		#endregion

		#region ExecuteScalar

		/// <summary>Runs the command and returns the first column of the first row.</summary>
		public object ExecuteScalar(DbCommand command)
		{
			return OnOwnConnection(command, c => c.ExecuteScalar());
		}

		/// <summary>Runs the command within the transaction.</summary>
		public object ExecuteScalar(DbCommand command, DbTransaction transaction)
		{
			return Enlist(command, transaction).ExecuteScalar();
		}

		/// <summary>Runs a stored procedure with the given parameter values.</summary>
		public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteScalar(CreateCommand(storedProcedureName, parameterValues));
		}

		/// <summary>Runs a stored procedure with the given parameter values within the transaction.</summary>
		public object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteScalar(CreateCommand(storedProcedureName, parameterValues), transaction);
		}

		/// <summary>Runs a command text.</summary>
		public object ExecuteScalar(CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText));
		}

		/// <summary>Runs a command text within the transaction.</summary>
		public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText), transaction);
		}

		#endregion

		#region ExecuteDataSet

		/// <summary>Runs the command and loads every result set into a table.</summary>
		public DataSet ExecuteDataSet(DbCommand command)
		{
			return OnOwnConnection(command, Fill);
		}

		/// <summary>Runs the command within the transaction.</summary>
		public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
		{
			return Fill(Enlist(command, transaction));
		}

		/// <summary>Runs a stored procedure with the given parameter values.</summary>
		public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteDataSet(CreateCommand(storedProcedureName, parameterValues));
		}

		/// <summary>Runs a stored procedure with the given parameter values within the transaction.</summary>
		public DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteDataSet(CreateCommand(storedProcedureName, parameterValues), transaction);
		}

		/// <summary>Runs a command text.</summary>
		public DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommand(commandType, commandText));
		}

		/// <summary>Runs a command text within the transaction.</summary>
		public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommand(commandType, commandText), transaction);
		}

		#endregion
	}
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>
	/// A SQL Server database reached through System.Data.SqlClient.
	/// </summary>
	public class SqlDatabase : Database
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDatabase"/> class.
		/// </summary>
		public SqlDatabase(string connectionString)
			: base(connectionString, SqlClientFactory.Instance)
		{
		}

		/// <summary>
		/// Asks the server for the procedure's parameters, on a connection of its own.
		/// </summary>
		protected override void DeriveParameters(DbCommand command)
		{
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				command.Connection = connection;
				SqlCommandBuilder.DeriveParameters((SqlCommand)command);
				command.Connection = null;
			}
		}
	}
}
