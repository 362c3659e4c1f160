using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region CategoryWithLocalizedNameParameterBuilder class
	
	/// <summary>
	/// The Parameter Builder Class for 'CategoryWithLocalizedName' view.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class CategoryWithLocalizedNameParameterBuilder : ParameterizedSqlFilterBuilder<CategoryWithLocalizedNameColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameParameterBuilder"/> class.
		/// </summary>
		public CategoryWithLocalizedNameParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public CategoryWithLocalizedNameParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public CategoryWithLocalizedNameParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region CategoryWithLocalizedNameQuery class

	/// <summary>
	/// The Parameter Builder Class for 'CategoryWithLocalizedName' view.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class CategoryWithLocalizedNameQuery : obtenia.Data.Bases.CategoryWithLocalizedNameParameterBuilder
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameQuery"/> class.
		/// </summary>
		public CategoryWithLocalizedNameQuery() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public CategoryWithLocalizedNameQuery(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedNameQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public CategoryWithLocalizedNameQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
