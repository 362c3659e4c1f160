#region Using Directives

using System;
using System.Data;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region LocalizedNameColumn Enum
	/// <summary>
	/// Enumerate the LocalizedName columns.
	///</summary>
	[Serializable]
	public enum LocalizedNameColumn : int
	{
		#region Id
		/// <summary>
		/// Id : 
		/// </summary>
		[EnumTextValue("id")]
		[ColumnEnum("id", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		#endregion
		
		#region Name
		/// <summary>
		/// Name : 
		/// </summary>
		[EnumTextValue("name")]
		[ColumnEnum("name", typeof(System.String), System.Data.DbType.String, false, false, false, 500)]
		Name = 2,
		#endregion
		
		#region IdLanguage
		/// <summary>
		/// IdLanguage : 
		/// </summary>
		[EnumTextValue("idLanguage")]
		[ColumnEnum("idLanguage", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		IdLanguage = 3,
		#endregion
	}//End enum
	#endregion LocalizedNameColumn Enum

	/// <summary>
	/// Represents the method that handles a LocalizedName column change event.
	/// </summary>
	public delegate void LocalizedNameEventHandler(object sender, LocalizedNameEventArgs e);
} // End of namespace
