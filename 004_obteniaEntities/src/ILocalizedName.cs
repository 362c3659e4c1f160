#region Using directives

using System.ComponentModel; 
using System.Xml.Serialization; 

using obtenia.Entities; 
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Represents a LocalizedName object.
	/// </summary>
	public interface ILocalizedName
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
		///	Gets or sets the IdLanguage.
		/// </summary>
		int IdLanguage { get; set; } 

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object Clone();
        /// <summary>
        /// Categories that reference this localized name.
        /// </summary>
        TList<Category> CategoryCollection { get; set; }

	}
} // End of Namespace
