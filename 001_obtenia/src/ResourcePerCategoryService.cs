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
	/// The Business Logic Layer for ResourcePerCategory objects.
	/// </summary>
	[CLSCompliant(true)]
	public class ResourcePerCategoryService : obtenia.ResourcePerCategoryServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ResourcePerCategoryService class.
		/// </summary>
		public ResourcePerCategoryService()
		{
		}
		#endregion Constructors
	}
}
