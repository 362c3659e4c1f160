#region Using Directives

using System;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region Category
	/// <summary>
	/// Represents a Category business object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class Category : CategoryBase
	{
		///<summary>
		/// Initializes a new instance of the <see cref="Category"/> class.
		/// </summary>
		public Category() : base()
		{
		}
		
	} // End of Class
	#endregion
} // End of NameSpace
