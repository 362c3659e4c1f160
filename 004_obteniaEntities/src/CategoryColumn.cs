#region Using Directives

using System;
using System.Data;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region CategoryColumn Enum
	/// <summary>
	/// Enumerate the Category columns.
	///</summary>
	[Serializable]
	public enum CategoryColumn : int
	{
		#region id
		/// <summary>
		/// id : 
		/// </summary>
		[EnumTextValue("id")]
		[ColumnEnum("id", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		Id = 1,
		#endregion
		
		#region idLabel
		/// <summary>
		/// idLabel : 
		/// </summary>
		[EnumTextValue("idLabel")]
		[ColumnEnum("idLabel", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		IdLabel = 2,
		#endregion
		
		#region parentId
		/// <summary>
		/// parentId : 
		/// </summary>
		[EnumTextValue("parentId")]
		[ColumnEnum("parentId", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		ParentId = 3,
		#endregion
	}//End enum
	#endregion CategoryColumn Enum

	/// <summary>
	/// Represents the method that handles a Category column change event.
	/// </summary>
	public delegate void CategoryEventHandler(object sender, CategoryEventArgs e);
} // End of namespace
