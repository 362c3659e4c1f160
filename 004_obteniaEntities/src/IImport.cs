#region Using directives

using System; 
using System.Xml.Serialization; 

using obtenia.Entities; 
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Represents a Import object.
	/// </summary>
	public interface IImport
	{
		/// <summary>
		///	Gets or sets the IdRow.
		/// </summary>
		int IdRow { get; set; } 
	
		/// <summary>
		///	Gets or sets the Catid.
		/// </summary>
		int Catid { get; set; } 
	
		/// <summary>
		///	Gets or sets the Resourcetype.
		/// </summary>
		Nullable<System.Int32> Resourcetype { get; set; } 
	
		/// <summary>
		///	Gets or sets the Value.
		/// </summary>
		string Value { get; set; } 
	
		/// <summary>
		///	Gets or sets the Title.
		/// </summary>
		string Title { get; set; } 
	
		/// <summary>
		///	Gets or sets the Language.
		/// </summary>
		string Language { get; set; } 
	
		/// <summary>
		///	Gets or sets the IdLabel.
		/// </summary>
		Nullable<System.Int32> IdLabel { get; set; } 

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object Clone();
	}
} // End of Namespace
