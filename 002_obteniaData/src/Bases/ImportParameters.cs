using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region ImportParameterBuilder class
	
	/// <summary>
	/// The Parameter Builder Class for 'Import' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ImportParameterBuilder : ParameterizedSqlFilterBuilder<ImportColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportParameterBuilder"/> class.
		/// </summary>
		public ImportParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ImportParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ImportParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region ImportQuery class

	/// <summary>
	/// The Parameter Builder Class for 'Import' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ImportQuery : obtenia.Data.Bases.ImportParameterBuilder
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportQuery"/> class.
		/// </summary>
		public ImportQuery() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ImportQuery(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ImportQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
