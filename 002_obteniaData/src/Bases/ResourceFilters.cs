using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region ResourceFilterBuilder class

	/// <summary>
	/// The Filter Class for 'Resource' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourceFilterBuilder : SqlFilterBuilder<ResourceColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceFilterBuilder"/> class.
		/// </summary>
		public ResourceFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourceFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourceFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region ResourceFilters class

	/// <summary>
	/// The Filter Class for 'Resource' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourceFilters : obtenia.Data.Bases.ResourceFilterBuilder
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceFilters"/> class.
		/// </summary>
		public ResourceFilters() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourceFilters(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourceFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
