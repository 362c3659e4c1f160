#region Using Directives
using System;
using System.ComponentModel;

using obtenia;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;

#endregion

namespace obtenia
{
	/// <summary>
	/// The Business Logic Layer for LocalizedName objects.
	/// </summary>
	[CLSCompliant(true)]
	public class LocalizedNameService : obtenia.LocalizedNameServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the LocalizedNameService class.
		/// </summary>
		public LocalizedNameService()
		{
		}
		#endregion Constructors
	}
}
