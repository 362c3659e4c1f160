#region Using Directives

using System;
using System.Data;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region CategoryWithLocalizedNameColumn Enum
	/// <summary>
	/// Enumerate the CategoryWithLocalizedName columns.
	///</summary>
	[Serializable]
	public enum CategoryWithLocalizedNameColumn : int
	{
		#region Id
		/// <summary>
		/// Id : 
		/// </summary>
		[EnumTextValue("id")]
		[ColumnEnum("id", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Id = 0,
		#endregion
		
		#region IdLabel
		/// <summary>
		/// IdLabel : 
		/// </summary>
		[EnumTextValue("idLabel")]
		[ColumnEnum("idLabel", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		IdLabel = 1,
		#endregion
		
		#region ParentId
		/// <summary>
		/// ParentId : 
		/// </summary>
		[EnumTextValue("parentId")]
		[ColumnEnum("parentId", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		ParentId = 2,
		#endregion
		
		#region LocalizedName
		/// <summary>
		/// LocalizedName : 
		/// </summary>
		[EnumTextValue("LocalizedName")]
		[ColumnEnum("LocalizedName", typeof(System.String), System.Data.DbType.String, false, false, false, 500)]
		LocalizedName = 3,
		#endregion
		
		#region IdLanguage
		/// <summary>
		/// IdLanguage : 
		/// </summary>
		[EnumTextValue("idLanguage")]
		[ColumnEnum("idLanguage", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		IdLanguage = 4,
		#endregion
		
		#region LanguageName
		/// <summary>
		/// LanguageName : 
		/// </summary>
		[EnumTextValue("LanguageName")]
		[ColumnEnum("LanguageName", typeof(System.String), System.Data.DbType.String, false, false, false, 100)]
		LanguageName = 5,
		#endregion
	}//End enum
	#endregion CategoryWithLocalizedNameColumn Enum
} // End of namespace
