using System;
using System.Xml.Serialization;
using System.Security.Permissions;


namespace obtenia.Entities
{	
	///<summary>
	/// This class is the Resource entity, derived from the ResourceBase class, as is part
	///	of the obtenia.Entities.EntityLayer
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class Resource : ResourceBase
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="Resource"/> instance.
		///</summary>
		public Resource()
		{
		}//End constructor
		#endregion Constructors
	} // End Class
} // end namespace
