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
	/// The Business Logic Layer for Category objects.
	/// </summary>
	[CLSCompliant(true)]
	public class CategoryService : obtenia.CategoryServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the CategoryService class.
		/// </summary>
		public CategoryService()
		{
		}
		#endregion Constructors
	}
}
