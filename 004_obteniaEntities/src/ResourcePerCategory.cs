namespace obtenia.Entities
{
	#region using directives

	using System;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;

	#endregion

	#region ResourcePerCategory Class

	/// <summary>
	///  This class represents the ResourcePerCategory object.
	///</summary>
	[CLSCompliant(true)]
	[Serializable]
	public class ResourcePerCategory : ResourcePerCategoryBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>ResourcePerCategory</c> class.
		/// </summary>
		public ResourcePerCategory()
		{
		}


		#endregion
	}
	#endregion
}
