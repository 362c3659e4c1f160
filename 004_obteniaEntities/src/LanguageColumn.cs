#region Using Directives

using System;
using System.Data;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region LanguageColumn Enum
	/// <summary>
	/// Enumerate the Language columns.
	///</summary>
	[Serializable]
	public enum LanguageColumn : int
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
		[ColumnEnum("name", typeof(System.String), System.Data.DbType.String, false, false, false, 100)]
		Name = 2,
		#endregion
	}//End enum
	#endregion LanguageColumn Enum

	/// <summary>
	/// Represents the method that handles a Language column change event.
	/// </summary>
	public delegate void LanguageEventHandler(object sender, LanguageEventArgs e);
} // End of namespace
