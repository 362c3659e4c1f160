using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region ResourcePerCategoryParameterBuilder class
	
	/// <summary>
	/// The Parameter Builder Class for 'ResourcePerCategory' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourcePerCategoryParameterBuilder : ParameterizedSqlFilterBuilder<ResourcePerCategoryColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryParameterBuilder"/> class.
		/// </summary>
		public ResourcePerCategoryParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourcePerCategoryParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourcePerCategoryParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region ResourcePerCategoryQuery class

	/// <summary>
	/// The Parameter Builder Class for 'ResourcePerCategory' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourcePerCategoryQuery : obtenia.Data.Bases.ResourcePerCategoryParameterBuilder
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryQuery"/> class.
		/// </summary>
		public ResourcePerCategoryQuery() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourcePerCategoryQuery(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcePerCategoryQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourcePerCategoryQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
