#region Using Directives
using System;

using obtenia;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;

#endregion

namespace obtenia
{
	/// <summary>
	/// The Business Logic Layer for Resource objects.
	/// </summary>
	[CLSCompliant(true)]
	public class ResourceService : obtenia.ResourceServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ResourceService class.
		/// </summary>
		public ResourceService()
		{
		}
		#endregion Constructors
	}
}
