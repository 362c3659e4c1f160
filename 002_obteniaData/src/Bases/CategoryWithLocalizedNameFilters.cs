using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region CategoryWithLocalizedNameFilterBuilder class

	/// <summary>
	/// The Filter Class for 'CategoryWithLocalizedName' view.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class CategoryWithLocalizedNameFilterBuilder : SqlFilterBuilder<CategoryWithLocalizedNameColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameFilterBuilder"/> class.
		/// </summary>
		public CategoryWithLocalizedNameFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public CategoryWithLocalizedNameFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public CategoryWithLocalizedNameFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region CategoryWithLocalizedNameFilters class

	/// <summary>
	/// The Filter Class for 'CategoryWithLocalizedName' view.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class CategoryWithLocalizedNameFilters : obtenia.Data.Bases.CategoryWithLocalizedNameFilterBuilder
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameFilters"/> class.
		/// </summary>
		public CategoryWithLocalizedNameFilters() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public CategoryWithLocalizedNameFilters(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public CategoryWithLocalizedNameFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
