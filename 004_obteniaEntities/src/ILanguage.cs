#region Using directives

using System.Xml.Serialization; 

using obtenia.Entities; 
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Represents a Language object.
	/// </summary>
	public interface ILanguage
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
        /// LocalizedName rows that belong to this language.
        /// </summary>
        TList<LocalizedName> LocalizedNameCollection { get; set; }

	}
} // End of Namespace
