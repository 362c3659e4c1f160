using obtenia.Entities;

namespace obtenia.Data.Bases
{
	/// <summary>
	///	Child entity types of a Category, used by Deep Load.
	/// </summary>
	public enum CategoryChildEntityTypes
	{
		///<summary>
		/// Composite Property for <c>Category</c>
		///</summary>
		[ChildEntityType(typeof(Category))]
		Category,

		///<summary>
		/// Composite Property for <c>LocalizedName</c>
		///</summary>
		[ChildEntityType(typeof(LocalizedName))]
		LocalizedName,

		///<summary>
		/// Collection of <c>Category</c> children
		///</summary>
		[ChildEntityType(typeof(TList<Category>))]
		CategoryCollection,

		///<summary>
		/// Collection of <c>ResourcePerCategory</c> children
		///</summary>
		[ChildEntityType(typeof(TList<ResourcePerCategory>))]
		ResourcePerCategoryCollection,

		///<summary>
		/// Collection of <c>Resource</c> reached through <c>ResourcePerCategory</c>
		///</summary>
		[ChildEntityType(typeof(TList<Resource>))]
		ResourceCollection_From_ResourcePerCategory,
	}
}
