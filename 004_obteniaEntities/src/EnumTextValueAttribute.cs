/*
 * Attaches a fixed text to whatever it decorates; the constructor sets it once and Text reads it.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;

namespace obtenia.Entities
{
	public sealed class EnumTextValueAttribute : Attribute
	{
		private readonly string enumTextValue;

		public string Text
		{
			get { return this.enumTextValue; }
		}

		public EnumTextValueAttribute(string text)
		{
			this.enumTextValue = text;
		}
	}
}
