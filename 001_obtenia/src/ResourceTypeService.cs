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
	/// The Business Logic Layer for ResourceType objects.
	/// </summary>
	[CLSCompliant(true)]
	public class ResourceTypeService : obtenia.ResourceTypeServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ResourceTypeService class.
		/// </summary>
		public ResourceTypeService()
		{
		}
		#endregion Constructors
	}
}
