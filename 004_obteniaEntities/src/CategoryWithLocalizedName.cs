#region Using Directives

using System;
using System.Xml.Serialization;
using System.ComponentModel.Design;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region CategoryWithLocalizedName
	/// <summary>
	/// Represents a CategoryWithLocalizedName business object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class CategoryWithLocalizedName : CategoryWithLocalizedNameBase
	{
		///<summary>
		/// Initializes a new instance of the <see cref="CategoryWithLocalizedName"/> class.
		/// </summary>
		public CategoryWithLocalizedName() : base()
		{
		}
		
	} // End of Class
	#endregion
} // End of NameSpace
