#region Using Directives
#endregion

namespace obtenia.Entities
{
	#region EntityState enum
			
	///<summary>
	/// Current Entity State
	///</summary>
	public enum EntityState
	{
	    ///<summary> No State - not yet saved </summary>
		Unchanged = 0,
	    ///<summary> Entity just created </summary>
		Added = 1,
	    ///<summary> Entity has been edited </summary>
		Changed = 2,
	    ///<summary> Entity is marked for deletion deletion  </summary>
		Deleted = 3
	}
	
	#endregion
}
