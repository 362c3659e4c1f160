#region Using Directives
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#endregion

namespace obtenia.Data
{
	/// <summary>
	/// Holds one connection and the transaction begun on it, so that several provider calls run
	/// in the same transaction.
	/// </summary>
	[CLSCompliant(true)]
	public class TransactionManager
	{
		#region Fields
		private readonly Database database;
		private DbConnection connection;
		private DbTransaction transaction;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TransactionManager"/> class for a SQL Server
		/// connection string. No connection is opened until <see cref="BeginTransaction()"/>.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		public TransactionManager(string connectionString)
		{
			database = new SqlDatabase(connectionString);
		}

		#region Properties

		/// <summary>
		/// Gets the connection string.
		/// </summary>
		public string ConnectionString
		{
			get { return database.ConnectionString; }
		}

		/// <summary>
		/// Gets the database that runs this manager's commands.
		/// </summary>
		public Database Database
		{
			get { return database; }
		}

		/// <summary>
		/// Gets the open transaction, or null when none is open.
		/// </summary>
		public DbTransaction TransactionObject
		{
			get { return transaction; }
		}

		/// <summary>
		/// Gets a value indicating whether a transaction is open.
		/// </summary>
		public bool IsOpen
		{
			get { return transaction != null; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Opens a connection and begins a transaction on it.
		/// </summary>
		public void BeginTransaction()
		{
			BeginTransaction(IsolationLevel.ReadCommitted);
		}

		/// <summary>
		/// Opens a connection and begins a transaction on it with the given isolation level.
		/// </summary>
		/// <exception cref="InvalidOperationException">A transaction is already open.</exception>
		public void BeginTransaction(IsolationLevel isolationLevel)
		{
			if (IsOpen)
			{
				throw new InvalidOperationException("A transaction is already open.");
			}
			connection = database.CreateConnection();
			connection.Open();
			transaction = connection.BeginTransaction(isolationLevel);
		}

		/// <summary>
		/// Commits the transaction and closes the connection.
		/// </summary>
		/// <exception cref="InvalidOperationException">No transaction is open.</exception>
		public void Commit()
		{
			if (!IsOpen)
			{
				throw new InvalidOperationException("No transaction is open.");
			}
			try
			{
				transaction.Commit();
			}
			finally
			{
				Close();
			}
		}

		/// <summary>
		/// Rolls the transaction back and closes the connection.
		/// </summary>
		/// <exception cref="InvalidOperationException">No transaction is open.</exception>
		public void Rollback()
		{
			if (!IsOpen)
			{
				throw new InvalidOperationException("No transaction is open.");
			}
			try
			{
				transaction.Rollback();
			}
			finally
			{
				Close();
			}
		}

		private void Close()
		{
			transaction = null;
			connection.Close();
			connection = null;
		}

		#endregion
	}
}
