#region Using directives

using System.Xml.Serialization; 

using obtenia.Entities; 
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Represents a ResourceType object.
	/// </summary>
	public interface IResourceType
	{
		/// <summary>
		///	Gets or sets the Id.
		/// </summary>
		int Id { get; set; } 
	
		/// <summary>
		///	Gets or sets the Name.
		/// </summary>
		string Name { get; set; } 

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object Clone();
        /// <summary>
        /// Resources of this type.
        /// </summary>
        TList<Resource> ResourceCollection { get; set; }

	}
} // End of Namespace
