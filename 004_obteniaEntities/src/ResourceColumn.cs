#region Using Directives

using System;
using System.Data;

using obtenia.Entities;
using obtenia.Entities.Validation;

#endregion

namespace obtenia.Entities
{
	#region ResourceColumn Enum
	/// <summary>
	/// Enumerate the Resource columns.
	///</summary>
	[Serializable]
	public enum ResourceColumn : int
	{
		#region Id
		/// <summary>
		/// Id : 
		/// </summary>
		[EnumTextValue("id")]
		[ColumnEnum("id", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		Id = 1,
		#endregion
		
		#region Uri
		/// <summary>
		/// Uri : 
		/// </summary>
		[EnumTextValue("uri")]
		[ColumnEnum("uri", typeof(System.String), System.Data.DbType.String, false, false, false, 1000)]
		Uri = 2,
		#endregion
		
		#region ResourceType
		/// <summary>
		/// ResourceType : 
		/// </summary>
		[EnumTextValue("resourceType")]
		[ColumnEnum("resourceType", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		ResourceType = 3,
		#endregion
	}//End enum
	#endregion ResourceColumn Enum

	/// <summary>
	/// Represents the method that handles a Resource column change event.
	/// </summary>
	public delegate void ResourceEventHandler(object sender, ResourceEventArgs e);
} // End of namespace
