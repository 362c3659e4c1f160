using System;
using System.Xml.Serialization;

namespace obtenia.Data.SqlClient
{
	/// <summary>
	/// Describes a parameter of a stored procedure, for XML serialization.
	/// </summary>
	[Serializable]
	public class Parameter
	{
		private string name;

		/// <summary>
		/// Gets or sets the parameter name, for example "@Id".
		/// </summary>
		[XmlAttribute("name")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
	}
}
