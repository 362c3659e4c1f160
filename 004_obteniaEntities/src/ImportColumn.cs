#region Using Directives

using System;
using System.Data;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region ImportColumn Enum
	/// <summary>
	/// Enumerate the Import columns.
	///</summary>
	[Serializable]
	public enum ImportColumn : int
	{
		#region IdRow
		/// <summary>
		/// IdRow : 
		/// </summary>
		[EnumTextValue("idRow")]
		[ColumnEnum("idRow", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		IdRow = 1,
		#endregion
		
		#region Catid
		/// <summary>
		/// Catid : 
		/// </summary>
		[EnumTextValue("catid")]
		[ColumnEnum("catid", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Catid = 2,
		#endregion
		
		#region Resourcetype
		/// <summary>
		/// Resourcetype : 
		/// </summary>
		[EnumTextValue("resourcetype")]
		[ColumnEnum("resourcetype", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		Resourcetype = 3,
		#endregion
		
		#region Value
		/// <summary>
		/// Value : 
		/// </summary>
		[EnumTextValue("value")]
		[ColumnEnum("value", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		Value = 4,
		#endregion
		
		#region Title
		/// <summary>
		/// Title : 
		/// </summary>
		[EnumTextValue("title")]
		[ColumnEnum("title", typeof(System.String), System.Data.DbType.String, false, false, true, 200)]
		Title = 5,
		#endregion
		
		#region Language
		/// <summary>
		/// Language : 
		/// </summary>
		[EnumTextValue("language")]
		[ColumnEnum("language", typeof(System.String), System.Data.DbType.String, false, false, true, 100)]
		Language = 6,
		#endregion
		
		#region IdLabel
		/// <summary>
		/// IdLabel : 
		/// </summary>
		[EnumTextValue("idLabel")]
		[ColumnEnum("idLabel", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		IdLabel = 7,
		#endregion
	}//End enum
	#endregion ImportColumn Enum

	/// <summary>
	/// Represents the method that handles an Import column change event.
	/// </summary>
	public delegate void ImportEventHandler(object sender, ImportEventArgs e);
} // End of namespace
