using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region ResourcePerCategoryFilterBuilder class

	/// <summary>
	/// The Filter Class for 'ResourcePerCategory' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourcePerCategoryFilterBuilder : SqlFilterBuilder<ResourcePerCategoryColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryFilterBuilder"/> class.
		/// </summary>
		public ResourcePerCategoryFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourcePerCategoryFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourcePerCategoryFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region ResourcePerCategoryFilters class

	/// <summary>
	/// The Filter Class for 'ResourcePerCategory' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourcePerCategoryFilters : obtenia.Data.Bases.ResourcePerCategoryFilterBuilder
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryFilters"/> class.
		/// </summary>
		public ResourcePerCategoryFilters() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourcePerCategoryFilters(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourcePerCategoryFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
