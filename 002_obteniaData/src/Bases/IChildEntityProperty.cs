using System;

namespace obtenia.Data.Bases
{
	/// <summary>
	/// Exposes the child entity type of a property.
	/// </summary>
	public interface IChildEntityProperty
	{
		/// <summary>
		/// Gets the child entity type.
		/// </summary>
		Enum ChildEntityType { get; }
	}
}
