using obtenia.Entities;

namespace obtenia.Data.Bases
{
	/// <summary>
	///	Child entity types of a Language, used by Deep Load.
	/// </summary>
	public enum LanguageChildEntityTypes
	{
		///<summary>
		/// Collection of <c>LocalizedName</c> children
		///</summary>
		[ChildEntityType(typeof(TList<LocalizedName>))]
		LocalizedNameCollection,
	}
}
