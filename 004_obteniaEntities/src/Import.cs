namespace obtenia.Entities
{
	#region using directives

	using System;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;

	#endregion

	///<summary>
	/// This class represents the import data in the underlying data source.
	///</summary>
	[CLSCompliant(true)]
	[Serializable]
	public class Import : ImportBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Import"/> class.
		/// </summary>
		public Import() : base()
		{
		}
	}
}
