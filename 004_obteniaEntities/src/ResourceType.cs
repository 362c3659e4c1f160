#region Using Directives

using System;

#endregion

namespace obtenia.Entities
{
	#region ResourceType
	/// <summary>
	/// Represents a ResourceType business object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ResourceType : ResourceTypeBase
	{
		///<summary>
		/// Initializes a new instance of the <see cref="ResourceType"/> class.
		/// </summary>
		public ResourceType() : base()
		{
		}
		
	} // End of Class
	#endregion
} // End of NameSpace
