using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using obtenia.Entities.Mapping;

namespace obtenia.Entities
{
	#region ImportComparer
	
	///	<summary>
	///		A class that is used for comparing Import
	///	</summary>
	public class ImportComparer : System.Collections.Generic.IComparer<Import>
	{
		/// <summary>
		/// Defaults to the first ImportColumn member when the parameterless constructor is used.
		/// </summary>
		private ImportColumn whichComparison; 
	

		///	<summary>
		/// Default constructor
		///	</summary>
		public ImportComparer()
		{
		}// End Constructor	
		
		///	<summary>
		/// Construtor override
		///	</summary>
		public ImportComparer(ImportColumn column)
		{
			this.whichComparison = column; //enum property
		}// End Constructor		
	
		public bool Equals(Import a, Import b)
		{
			return Compare(a, b) == 0;
		}	

		//GetHashCode
		public int GetHashCode(Import entity)
		{
			// Throws NullReferenceException when entity is null.
			return entity.GetHashCode();
		}

		///	<summary>
		///Compare method accepting two objects as parameters 
		///	</summary>
		public int Compare( Import a, Import b )
		{
			// Compares by the property whose name matches the enum member's name, so the enum
			// names must match the property names.
			obtenia.Entities.EntityPropertyComparer c = new obtenia.Entities.EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a,b);
		}

		///	<summary>
		///Comparison enum constants  
		///	</summary>
		public ImportColumn WhichComparison
		{
			get{ return whichComparison; }
			set{ whichComparison = value; }
		}
	}// End Class
	#endregion
}// End Namespace
