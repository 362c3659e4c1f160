using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region ResourceParameterBuilder class
	
	/// <summary>
	/// The Parameter Builder Class for 'Resource' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourceParameterBuilder : ParameterizedSqlFilterBuilder<ResourceColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceParameterBuilder"/> class.
		/// </summary>
		public ResourceParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourceParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourceParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region ResourceQuery class

	/// <summary>
	/// The Parameter Builder Class for 'Resource' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class ResourceQuery : obtenia.Data.Bases.ResourceParameterBuilder
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceQuery"/> class.
		/// </summary>
		public ResourceQuery() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ResourceQuery(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ResourceQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
