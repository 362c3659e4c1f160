#region Using directives

using System.Xml.Serialization; 

using obtenia.Entities; 
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Represents a ResourcePerCategory object.
	/// </summary>
	public interface IResourcePerCategory
	{
		/// <summary>
		///	Gets or sets the IdCategory.
		/// </summary>
		int IdCategory { get; set; } 
	
		/// <summary>
		///	Gets or sets the original IdCategory.
		/// </summary>
		int OriginalIdCategory { get; set; } 
	
		/// <summary>
		///	Gets or sets the IdResource.
		/// </summary>
		int IdResource { get; set; } 
	
		/// <summary>
		///	Gets or sets the original IdResource.
		/// </summary>
		int OriginalIdResource { get; set; } 

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object Clone();
	}
} // End of Namespace
