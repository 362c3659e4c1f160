using obtenia.Entities;

namespace obtenia.Data.Bases
{
	/// <summary>
	///	Child entity types of a LocalizedName, used by Deep Load.
	/// </summary>
	public enum LocalizedNameChildEntityTypes
	{
		///<summary>
		/// Composite Property for <c>Language</c>
		///</summary>
		[ChildEntityType(typeof(Language))]
		Language,

		///<summary>
		/// Collection of <c>Category</c> children
		///</summary>
		[ChildEntityType(typeof(TList<Category>))]
		CategoryCollection,
	}
}
