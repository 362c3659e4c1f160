#region using

using System;
using System.Globalization;
using System.Xml;
using obtenia.Data;
using obtenia.Entities;

#endregion

namespace Obtenia.Importer
{
    /// <summary>
    /// Data of a node read from the RDF file.
    /// </summary>
    public class NodeLoadedEventArgs : EventArgs
    {
        private string _catid;
        private string _language;
        private string _title;

        private string _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeLoadedEventArgs"/> class.
        /// </summary>
        public NodeLoadedEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeLoadedEventArgs"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public NodeLoadedEventArgs(string value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeLoadedEventArgs"/> class.
        /// </summary>
        /// <param name="language">The language.</param>
        /// <param name="value">The value.</param>
        public NodeLoadedEventArgs(string language, string value)
        {
            Value = value;
            Language = language;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeLoadedEventArgs"/> class.
        /// </summary>
        /// <param name="catid">The catid.</param>
        /// <param name="title">The title.</param>
        /// <param name="value">The value.</param>
        public NodeLoadedEventArgs(string catid, string title, string value)
        {
            Value = value;
            Catid = catid;
            Title = title;
        }

        /// <summary>
        /// Gets and sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Gets and sets the catid.
        /// </summary>
        /// <value>The catid.</value>
        public string Catid
        {
            get { return _catid; }
            set { _catid = value; }
        }

        /// <summary>
        /// Gets and sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return _title; }
            set
            {
                // A null assignment is ignored and leaves the previous title in place; an empty
                // string is stored as null.
                if (value != null)
                {
                    // Storing empty as null lets the writers below emit one form for a missing
                    // title: an empty element or empty CSV field.
                    _title = value.Length == 0 ? null : value;
                }
            }
        }

        /// <summary>
        /// Gets the language.
        /// </summary>
        /// <value>The language.</value>
        public string Language
        {
            get { return _language; }

            set
            {
                // Same rule as Title: null is ignored, empty becomes null.
                if (value != null)
                {
                    _language = value.Length == 0 ? null : value;
                }
            }
        }

        /// <summary>
        /// To the CSV string.
        /// </summary>
        /// <param name="resourceType">Type of the resource.</param>
        /// <param name="rowCount">The row count.</param>
        public string ToCsvString(ResourceTypeList resourceType, int rowCount)
        {
            // Fields are tab-separated in this order: row number, catid, numeric resource type,
            // value, title, language. A missing title or language gives an empty field, so the
            // column count stays at six.
            return string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}\t{3}\t{4}\t{5}", rowCount, _catid,
                                 (int)resourceType, _value, _title ?? string.Empty, _language ?? string.Empty);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="resourceType">Type of the resource.</param>
        /// <param name="xw">The xw.</param>
        /// <param name="rowCount">The row count.</param>
        public void WriteXml(ResourceTypeList resourceType, XmlWriter xw, int rowCount)
        {
            // Rejected early so the row is never partly written to the output.
            if (xw == null)
            {
                throw new ArgumentNullException("xw");
            }

            // One Import element per row, with child elements in the same order as the CSV
            // columns. XmlImportDataReader matches these names exactly, so renaming one here drops
            // that column on import.
            xw.WriteStartElement("Import");
            xw.WriteStartElement("idRow");
            xw.WriteValue(rowCount);
            xw.WriteEndElement();
            xw.WriteStartElement("catid");
            // Catid is written as it is; for rows taken before any topic it can be null.
            xw.WriteValue(Catid);
            xw.WriteEndElement();
            xw.WriteStartElement("resourcetype");
            xw.WriteValue((int)resourceType);
            xw.WriteEndElement();
            xw.WriteStartElement("value");
            xw.WriteValue(Value ?? string.Empty);
            xw.WriteEndElement();
            xw.WriteStartElement("title");
            xw.WriteValue(Title ?? string.Empty);
            xw.WriteEndElement();
            xw.WriteStartElement("language");
            xw.WriteValue(Language ?? string.Empty);
            xw.WriteEndElement();
            // Closes Import; the reader treats this end tag as the end of one row.
            xw.WriteEndElement();
        }
    }
}
