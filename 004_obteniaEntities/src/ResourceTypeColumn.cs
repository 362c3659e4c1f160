#region Using Directives

using System;
using System.Data;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region ResourceTypeColumn Enum
	/// <summary>
	/// Enumerate the ResourceType columns.
	///</summary>
	[Serializable]
	public enum ResourceTypeColumn : int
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
		[ColumnEnum("name", typeof(System.String), System.Data.DbType.String, false, false, false, 50)]
		Name = 2,
		#endregion
	}//End enum
	#endregion ResourceTypeColumn Enum

	/// <summary>
	/// Represents the method that handles a ResourceType column change event.
	/// </summary>
	public delegate void ResourceTypeEventHandler(object sender, ResourceTypeEventArgs e);
} // End of namespace
