/*
 * Holds a stored procedure's name, owner, comment, body and parameter list, mapped for XML
 * serialization with name and owner as attributes and the rest as elements; Parameter looks up a
 * listed parameter by name.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace obtenia.Data.SqlClient
{
	[Serializable]	
	public class Procedure
	{
		private ArrayList parameters;

		private string name;
		private string owner;

		private string comment;
		private string body;

		public Procedure()
		{
			// Starting with an empty list lets Parameter iterate it before any parameter is added.
			this.parameters = new ArrayList();
		}

		/// <summary>
		/// The typeof argument tells XmlSerializer what type the untyped ArrayList items are.
		/// </summary>
		[XmlArray("parameters"), XmlArrayItem("parameter", typeof(Parameter))]
		public ArrayList Parameters
		{
			get { return this.parameters; }
			set { this.parameters = value; }
		}

		[XmlAttribute("name")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[XmlAttribute("owner")]
		public string Owner
		{
			get { return this.owner; }
			set { this.owner = value; }
		}

		[XmlElement("comment")]
		public string Comment
		{
			get { return this.comment; }
			set { this.comment = value; }
		}

		[XmlElement("body")]
		public string Body
		{
			get { return this.body; }
			set { this.body = value; }
		}

		public Parameter Parameter(string paramName)
		{
			// The name comparison is case-sensitive; the first match wins over duplicates, and no
			// match returns null.
			foreach(Parameter param in this.Parameters)
			{
				if (param.Name == paramName)
				{
					return param;
				}
			}

			return null;
		}
	}
}
