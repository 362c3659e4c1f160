using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region ImportFilterBuilder class

	/// <summary>
	/// The Filter Class for 'Import' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ImportFilterBuilder : SqlFilterBuilder<ImportColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportFilterBuilder"/> class.
		/// </summary>
		public ImportFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ImportFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ImportFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region ImportFilters class

	/// <summary>
	/// The Filter Class for 'Import' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ImportFilters : obtenia.Data.Bases.ImportFilterBuilder
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportFilters"/> class.
		/// </summary>
		public ImportFilters() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ImportFilters(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ImportFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ImportFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
