#region Using Directives
using System;

using obtenia.Data;
using obtenia.Data.Bases;
#endregion

namespace obtenia
{
	/// <summary>
	/// Holds, for the current thread, the data provider and the transaction that the
	/// service calls share, so that nested calls run in the transaction of the outer one.
	/// </summary>
	[CLSCompliant(true)]
	public sealed class ConnectionScope
	{
		#region Fields
		/// <summary>
		/// The scope of the current thread.
		/// </summary>
		[ThreadStatic]
		private static ConnectionScope current;

		/// <summary>
		/// The transaction of the scope, if one was begun.
		/// </summary>
		private TransactionManager transactionManager;
		#endregion

		#region Properties
		/// <summary>
		/// Gets the scope of the current thread.
		/// </summary>
		public static ConnectionScope Current
		{
			get
			{
				if (current == null)
				{
					current = new ConnectionScope();
				}
				return current;
			}
		}

		/// <summary>
		/// Gets the data provider of the scope: the default provider of <see cref="DataRepository"/>.
		/// </summary>
		public NetTiersProvider DataProvider
		{
			get { return DataRepository.Provider; }
		}

		/// <summary>
		/// Gets whether the scope has an open transaction.
		/// </summary>
		public bool HasTransaction
		{
			get { return transactionManager != null && transactionManager.IsOpen; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the open transaction of the current scope, beginning one if there is none.
		/// </summary>
		public static TransactionManager ValidateOrCreateTransaction()
		{
			return ValidateOrCreateTransaction(true);
		}

		/// <summary>
		/// Returns the open transaction of the current scope; when there is none, begins one if
		/// <paramref name="createTransaction"/> is true, else returns null.
		/// </summary>
		/// <param name="createTransaction">Whether to begin a transaction when the scope has none.</param>
		public static TransactionManager ValidateOrCreateTransaction(bool createTransaction)
		{
			ConnectionScope scope = Current;
			if (!scope.HasTransaction)
			{
				if (!createTransaction)
				{
					return null;
				}
				scope.transactionManager = scope.DataProvider.CreateTransaction();
				scope.transactionManager.BeginTransaction();
			}
			return scope.transactionManager;
		}
		#endregion
	}
}
