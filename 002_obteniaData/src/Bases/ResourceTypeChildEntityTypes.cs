using obtenia.Entities;

namespace obtenia.Data.Bases
{
	/// <summary>
	///	Child entity types of a ResourceType, used by Deep Load.
	/// </summary>
	public enum ResourceTypeChildEntityTypes
	{
		///<summary>
		/// Collection of <c>Resource</c> children
		///</summary>
		[ChildEntityType(typeof(TList<Resource>))]
		ResourceCollection,
	}
}
