#region Using Directives

using System.Collections;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Represents the key of an entity object.
	/// </summary>
	public interface IEntityKey
	{
		/// <summary>
		/// Loads the key values from the specified dictionary.
		/// </summary>
		/// <param name="values">The key values.</param>
		void Load(IDictionary values);

		/// <summary>
		/// Returns the key values as a dictionary.
		/// </summary>
		/// <returns>A dictionary holding the key values.</returns>
		IDictionary ToDictionary();
	}
}
