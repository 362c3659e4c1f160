#region Using Directives

using System;
using System.Data;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region ResourcePerCategoryColumn Enum
	/// <summary>
	/// Enumerate the ResourcePerCategory columns.
	///</summary>
	[Serializable]
	public enum ResourcePerCategoryColumn : int
	{
		#region IdCategory
		/// <summary>
		/// IdCategory : 
		/// </summary>
		[EnumTextValue("idCategory")]
		[ColumnEnum("idCategory", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		IdCategory = 1,
		#endregion
		
		#region IdResource
		/// <summary>
		/// IdResource : 
		/// </summary>
		[EnumTextValue("idResource")]
		[ColumnEnum("idResource", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		IdResource = 2,
		#endregion
	}//End enum
	#endregion ResourcePerCategoryColumn Enum

	/// <summary>
	/// Represents the method that handles a ResourcePerCategory column change event.
	/// </summary>
	public delegate void ResourcePerCategoryEventHandler(object sender, ResourcePerCategoryEventArgs e);
} // End of namespace
