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
	/// Represents a Resource object.
	/// </summary>
	public interface IResource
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
		///	Gets or sets the Uri.
		/// </summary>
		string Uri { get; set; } 
	
		/// <summary>
		///	Gets or sets the ResourceType.
		/// </summary>
		int ResourceType { get; set; } 

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object Clone();
        /// <summary>
        /// Link rows that join this resource to categories.
        /// </summary>
        TList<ResourcePerCategory> ResourcePerCategoryCollection { get; set; }

		/// <summary>
		/// 	Gets or sets the Category from the ResourcePerCategory table using a FK.
		/// </summary>
		TList<Category> CategoryCollection_From_ResourcePerCategory { get; set; }
	}
} // End of Namespace
