#region Using Directives
using System;
#endregion

namespace obtenia.Entities
{
	#region ResourceTypeList enum
			
	///<summary>
	/// Enumerate the well known types, as defined in the ResourceType table.
	///</summary>
	[Serializable]
	public enum ResourceTypeList
	{	
		/// <summary>
		/// Well Known narrow = 1
		/// </summary>
		narrow = 1,
		/// <summary>
		/// Well Known altlang = 2
		/// </summary>
		altlang = 2,
		/// <summary>
		/// Well Known symbolic = 3
		/// </summary>
		symbolic = 3,
		/// <summary>
		/// Well Known editor = 4
		/// </summary>
		editor = 4,
		/// <summary>
		/// Well Known newsgroup = 5
		/// </summary>
		newsgroup = 5,
		/// <summary>
		/// Well Known related = 6
		/// </summary>
		related = 6,
		/// <summary>
		/// Well Known topic = 7
		/// </summary>
		topic = 7
	}
	
	#endregion
}
