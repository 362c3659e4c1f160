using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region LocalizedNameFilterBuilder class

	/// <summary>
	/// The Filter Class for 'LocalizedName' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class LocalizedNameFilterBuilder : SqlFilterBuilder<LocalizedNameColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameFilterBuilder"/> class.
		/// </summary>
		public LocalizedNameFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public LocalizedNameFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public LocalizedNameFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region LocalizedNameFilters class

	/// <summary>
	/// The Filter Class for 'LocalizedName' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class LocalizedNameFilters : obtenia.Data.Bases.LocalizedNameFilterBuilder
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameFilters"/> class.
		/// </summary>
		public LocalizedNameFilters() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public LocalizedNameFilters(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public LocalizedNameFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
