using System;
using System.ComponentModel;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;

#region obtenia.Data.SqlClient.SqlResourceTypeProvider
namespace obtenia.Data.SqlClient
{
	/// <summary>
	/// This class is SqlClient implementation of <see cref="obtenia.Data.SqlClient.SqlResourceTypeProviderBase"/>.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlResourceTypeProvider : SqlResourceTypeProviderBase
	{
		/// <summary>
		/// Creates a new <see cref="obtenia.Data.SqlClient.SqlResourceTypeProvider"/> instance using the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">A boolean value indicating whether to use a stored procedure or inline text within the ADO.NET command object. Specify <c>true</c> to use a stored procedure; otherwise <c>false</c>.</param>
		/// <param name="providerInvariantName">The provider name for the given ADO.NET Data Provider library's invariant name.</param>
		public SqlResourceTypeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	} // end class
} // end namespace
#endregion
