using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region ResourceTypeFilterBuilder class

	/// <summary>
	/// The Filter Class for 'ResourceType' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourceTypeFilterBuilder : SqlFilterBuilder<ResourceTypeColumn>
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeFilterBuilder"/> class.
		/// </summary>
		public ResourceTypeFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourceTypeFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourceTypeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region ResourceTypeFilters class

	/// <summary>
	/// The Filter Class for 'ResourceType' table.
	/// </summary>
	/// <remarks>
	/// This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourceTypeFilters : obtenia.Data.Bases.ResourceTypeFilterBuilder
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeFilters"/> class.
		/// </summary>
		public ResourceTypeFilters() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourceTypeFilters(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeFilters"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourceTypeFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	}//End Class
	#endregion
}//End Namespace
