#region Using Directives
using System;
using System.ComponentModel;

using obtenia.Data;
using obtenia.Data.SqlClient;
using obtenia.Entities;
#endregion

namespace obtenia.Data.SqlClient
{
	///<summary>
	/// This class provides a SqlClient implementation of <see cref="obtenia.Data.SqlClient.SqlResourcePerCategoryProviderBase"/> class.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlResourcePerCategoryProvider: SqlResourcePerCategoryProviderBase
	{
	
		#region Constructors
		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlResourcePerCategoryProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlResourcePerCategoryProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base (connectionString, useStoredProcedure, providerInvariantName){}
		#endregion
		
	}
}
