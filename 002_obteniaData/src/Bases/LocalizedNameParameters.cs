using System;
using System.Data.SqlClient;
using System.Web;
using obtenia.Entities;
using obtenia.Data.Bases;

namespace obtenia.Data.Bases
{
	#region LocalizedNameParameterBuilder class
	
	/// <summary>
	/// The Parameter Builder Class for 'LocalizedName' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class LocalizedNameParameterBuilder : ParameterizedSqlFilterBuilder<LocalizedNameColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameParameterBuilder"/> class.
		/// </summary>
		public LocalizedNameParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public LocalizedNameParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public LocalizedNameParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
namespace obtenia.Data
{
	#region LocalizedNameQuery class

	/// <summary>
	/// The Parameter Builder Class for 'LocalizedName' table.
	/// </summary>
	/// <remarks>
	///		This class represent the named parameters for sql where clauses.
	/// </remarks>
	[CLSCompliant(true)]
	public class LocalizedNameQuery : obtenia.Data.Bases.LocalizedNameParameterBuilder
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameQuery"/> class.
		/// </summary>
		public LocalizedNameQuery() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public LocalizedNameQuery(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedNameQuery"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public LocalizedNameQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}
		
	}//End Class
	#endregion
}//End Namespace
