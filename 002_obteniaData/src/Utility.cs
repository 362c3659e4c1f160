#region Using Directives
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace obtenia.Data
{
	/// <summary>
	/// Runs provider commands either on a database of their own or within a
	/// <see cref="TransactionManager"/>'s transaction.
	/// </summary>
	[CLSCompliant(true)]
	public static class Utility
	{
		/// <summary>
		/// Runs the command on its own connection; closing the reader closes the connection.
		/// </summary>
		public static IDataReader ExecuteReader(Database database, DbCommand dbCommand)
		{
			return database.ExecuteReader(dbCommand);
		}

		/// <summary>
		/// Runs the command within the manager's transaction.
		/// </summary>
		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand dbCommand)
		{
			return transactionManager.Database.ExecuteReader(dbCommand, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the command on its own connection and returns the number of rows affected.
		/// </summary>
		public static int ExecuteNonQuery(Database database, DbCommand dbCommand)
		{
			return database.ExecuteNonQuery(dbCommand);
		}

		/// <summary>
		/// Runs the command within the manager's transaction and returns the number of rows affected.
		/// </summary>
		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand dbCommand)
		{
			return transactionManager.Database.ExecuteNonQuery(dbCommand, transactionManager.TransactionObject);
		}
	}
}
