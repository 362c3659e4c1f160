#region Using directives

using System; 
using System.ComponentModel; 
using System.Xml.Serialization; 

using obtenia.Entities; 
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Represents a Category object.
	/// </summary>
	public interface ICategory
	{
		/// <summary>
		///	Gets or sets the Id.
		/// </summary>
		int Id { get; set; } 
	
		/// <summary>
		///	Gets or sets the original Id.
		/// </summary>
		int OriginalId { get; set; } 
	
		/// <summary>
		///	Gets or sets the IdLabel.
		/// </summary>
		int IdLabel { get; set; } 
	
		/// <summary>
		///	Gets or sets the ParentId.
		/// </summary>
		Nullable<System.Int32> ParentId { get; set; } 

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object Clone();
        /// <summary>
        /// Child categories, from a 1:N relationship of Category to itself.
        /// </summary>
        TList<Category> CategoryCollection { get; set; }

        /// <summary>
        /// Link rows that join this category to resources.
        /// </summary>
        TList<ResourcePerCategory> ResourcePerCategoryCollection { get; set; }

		/// <summary>
		/// 	Gets or sets the Resource from the ResourcePerCategory table using a FK.
		/// </summary>
		TList<Resource> ResourceCollection_From_ResourcePerCategory { get; set; }
	}
} // End of Namespace
