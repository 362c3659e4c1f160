using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region ResourceTypeParameterBuilder class
	
	/// <summary>
	/// The Parameter Builder Class for 'ResourceType' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourceTypeParameterBuilder : ParameterizedSqlFilterBuilder<ResourceTypeColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeParameterBuilder"/> class.
		/// </summary>
		public ResourceTypeParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourceTypeParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourceTypeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region ResourceTypeQuery class

	/// <summary>
	/// The Parameter Builder Class for 'ResourceType' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourceTypeQuery : obtenia.Data.Bases.ResourceTypeParameterBuilder
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeQuery"/> class.
		/// </summary>
		public ResourceTypeQuery() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourceTypeQuery(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourceTypeQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
