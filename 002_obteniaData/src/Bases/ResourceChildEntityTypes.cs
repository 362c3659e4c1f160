using obtenia.Entities;

namespace obtenia.Data.Bases
{
	/// <summary>
	///	Child entity types of a Resource, used by Deep Load.
	/// </summary>
	public enum ResourceChildEntityTypes
	{
		///<summary>
		/// Composite Property for <c>ResourceType</c>
		///</summary>
		[ChildEntityType(typeof(ResourceType))]
		ResourceType,

		///<summary>
		/// Collection of <c>ResourcePerCategory</c> children
		///</summary>
		[ChildEntityType(typeof(TList<ResourcePerCategory>))]
		ResourcePerCategoryCollection,

		///<summary>
		/// Collection of <c>Category</c> reached through <c>ResourcePerCategory</c>
		///</summary>
		[ChildEntityType(typeof(TList<Category>))]
		CategoryCollection_From_ResourcePerCategory,
	}
}
