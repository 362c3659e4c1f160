#region using

using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

#endregion

namespace Obtenia.Importer
{
    /// <summary>
    /// DataReader of an XML import file
    /// </summary>
    public sealed class XmlImportDataReader : XmlTextReader, IDataReader
    {
        private DataTableReader _dataReader;
        private DataSet _dataSet;
        private DataTable _dataTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlImportDataReader"/> class.
        /// </summary>
        /// <param name="FullOutputPath">The full output path.</param>
        public XmlImportDataReader(string FullOutputPath): base(FullOutputPath)
        {}

        /// <summary>
        /// Gets and sets the table holding the current import row.
        /// </summary>
        public  DataTable ReaderDataTable
        {
            // Built on first use from Import.xsd, found by relative path in the working directory.
            // The schema sets the column names, types and order that the bulk copy sees.
            get
            {
                if (_dataSet == null)
                {
                    _dataSet = new DataSet();
                    _dataSet.Locale = CultureInfo.InvariantCulture;
                    _dataSet.ReadXmlSchema("Import.xsd");
                    _dataTable = _dataSet.Tables["Import"];
                }
                return _dataTable;
            }
            // Replacing the table does not reset the data set, so the getter keeps returning the
            // new table.
            set { _dataTable = value; }
        }

        /// <summary>
        /// Gets the data reader.
        /// </summary>
        /// <value>The data reader.</value>
        public DataTableReader DataReader
        {
            get
            {
                if (_dataReader == null)
                {
                    // Only a fallback; Read replaces this reader on every call.
                    _dataReader = ReaderDataTable.CreateDataReader();
                }
                return _dataReader;
            }
        }

        /// <summary>
        /// Reads the next node from the stream.
        /// </summary>
        /// <returns>
        /// true if the node was read successfully; false if there are no more nodes to read.
        /// </returns>
        public override bool Read()
        {
            // Each call collects exactly one Import element, copied into a small "Imports"
            // document and loaded into the one-row table.
            bool lastNodeRead = false;

            StringBuilder sb = new StringBuilder();
            StringWriter stringWriter = new StringWriter(sb, CultureInfo.InvariantCulture);
            var xw = new XmlTextWriter(stringWriter);
            xw.WriteStartElement("Imports");

            while (lastNodeRead == false)
            {
                if (!base.Read())
                {
                    break;
                }

                switch (NodeType)
                {
                    case XmlNodeType.Element:
                        {
                            switch (Name)
                            {
                                case "Import":
                                    // Clears the table at the start of each row, so it never holds
                                    // more than the current record.
                                    ReaderDataTable.Clear();
                                    xw.WriteStartElement("Import");
                                    break;
                                case "idRow":
                                    xw.WriteStartElement("idRow");
                                    break;
                                case "catid":
                                    xw.WriteStartElement("catid");
                                    break;
                                case "resourcetype":
                                    xw.WriteStartElement("resourcetype");
                                    break;
                                case "value":
                                    xw.WriteStartElement("value");
                                    break;
                                case "title":
                                    xw.WriteStartElement("title");
                                    break;
                                case "language":
                                    xw.WriteStartElement("language");
                                    break;
                                default:
                                    // Another child is copied too, so its end tag closes it and not
                                    // the row; the table has no column for it and leaves it out. The
                                    // root is not copied: its end tag closes "Imports".
                                    if (Depth > 0)
                                    {
                                        xw.WriteStartElement(Name);
                                    }
                                    break;
                            }

                            // An empty element such as an empty title gets no EndElement node, so
                            // it is closed here to keep the copied XML balanced.
                            if (IsEmptyElement)
                            {
                                xw.WriteEndElement();
                            }
                            break;
                        }
                    case XmlNodeType.Attribute:
                        break;
                    case XmlNodeType.Text:
                        // Only text nodes carry values. CDATA or whitespace would be dropped.
                        xw.WriteValue(base.Value);
                        break;
                    case XmlNodeType.EndElement:
                        // Every end tag closes an element in the copy, including the root's.
                        xw.WriteEndElement();

                        if (string.Compare(Name, "Import", false, CultureInfo.InvariantCulture) == 0)
                        {
                            lastNodeRead = true;
                        }
                        break;
                    default:
                        break;
                }
            }

            // At end of file, the root end tag has already closed "Imports" through the EndElement
            // case.
            if (EOF != true)
            {
                xw.WriteEndElement();
            }

            StringReader stringreader = new StringReader(sb.ToString());
            // Loads the copied row using the schema's typed columns. A value that does not fit its
            // column type throws here.
            ReaderDataTable.ReadXml(stringreader);

            // Resulting in the new data in the reader...
            _dataReader = ReaderDataTable.CreateDataReader();
            // ...because of this line
            _dataReader.Read();

            // Returns false once no further Import row ends, and that ends the bulk copy.
            return lastNodeRead;
        }

        /// <summary>
        /// Returns a System.Data.DataTable that describes the column metadata of the IDataReader.
        /// </summary>
        /// <returns>
        /// A System.Data.DataTable that describes the column metadata.
        /// </returns>
        DataTable IDataReader.GetSchemaTable()
        {
            return DataReader.GetSchemaTable();
        }

        /// <summary>
        /// Advances the data reader to the next result, when reading the results of batch SQL statements.
        /// </summary>
        /// <returns>
        /// true if there are more result sets; otherwise false.
        /// </returns>
        bool IDataReader.NextResult()
        {
            // There is only one result set.
            return false;
        }

        /// <summary>
        /// Gets a value indicating whether the data reader is closed.
        /// </summary>
        /// <returns>true if the data reader is closed; otherwise false.</returns>
        bool IDataReader.IsClosed
        {
            get { return ReadState == ReadState.Closed; }
        }

        /// <summary>
        /// Gets the number of rows changed, inserted, or deleted by execution of the SQL statement.
        /// </summary>
        /// <returns>The number of rows changed, inserted, or deleted; 0 if no rows were affected or the statement failed; and -1 for SELECT statements.</returns>
        int IDataReader.RecordsAffected
        {
            get { return DataReader.RecordsAffected; }
        }

        /// <summary>
        /// Gets the name for the field to find.
        /// </summary>
        /// <returns>The name of the field or the empty string (""), if there is no value to return.</returns>
        string IDataRecord.GetName(int i)
        {
            return DataReader.GetName(i);
        }

        /// <summary>
        /// Gets name of the data type of the specified column.
        /// </summary>
        /// <returns>The name of the data type.</returns>
        string IDataRecord.GetDataTypeName(int i)
        {
            return DataReader.GetDataTypeName(i);
        }

        /// <summary>
        /// Gets the System.Type information corresponding to the type of System.Object
        /// that would be returned from System.Data.IDataRecord.GetValue(System.Int32).
        /// </summary>
        /// <returns>The System.Type information corresponding to the type of System.Object that would be returned from System.Data.IDataRecord.GetValue(System.Int32).</returns>
        Type IDataRecord.GetFieldType(int i)
        {
            return DataReader.GetFieldType(i);
        }

        /// <summary>
        /// Gets the column located at the specified index.
        /// </summary>
        /// <returns>The column located at the specified index as an System.Object.</returns>
        Object IDataRecord.GetValue(int i)
        {
            return DataReader.GetValue(i);
        }

        /// <summary>
        /// Gets all the attribute columns in the collection for the current record.
        /// </summary>
        /// <returns>The number of instances of System.Object in the array.</returns>
        int IDataRecord.GetValues(object[] values)
        {
            return DataReader.GetValues(values);
        }

        /// <summary>
        /// Gets the column ordinal given the name of the column.
        /// </summary>
        /// <returns>The zero-based column ordinal.</returns>
        int IDataRecord.GetOrdinal(string name)
        {
            return DataReader.GetOrdinal(name);
        }

        /// <summary>
        /// Gets the value of the specified column as a Boolean.
        /// </summary>
        /// <returns>The value of the column.</returns>
        Boolean IDataRecord.GetBoolean(int i)
        {
            return DataReader.GetBoolean(i);
        }

        /// <summary>
        /// Gets the 8-bit unsigned integer value of the specified column.
        /// </summary>
        /// <returns>The 8-bit unsigned integer value of the specified column.</returns>
        byte IDataRecord.GetByte(int i)
        {
            return DataReader.GetByte(i);
        }

        /// <summary>
        /// Reads a stream of bytes from the specified column offset into the buffer
        /// an array starting at the given buffer offset.
        /// </summary>
        /// <returns>The actual number of bytes read.</returns>
        long IDataRecord.GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            return DataReader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        }

        /// <summary>
        /// Gets the character value of the specified column.
        /// </summary>
        /// <returns>The character value of the specified column.</returns>
        char IDataRecord.GetChar(int i)
        {
            return DataReader.GetChar(i);
        }

        /// <summary>
        /// Reads a stream of characters from the specified column offset into the buffer as an array starting at the given buffer offset.
        /// </summary>
        /// <returns>The actual number of characters read.</returns>
        long IDataRecord.GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            return DataReader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        }

        /// <summary>
        /// Returns the GUID value of the specified field.
        /// </summary>
        /// <returns>The GUID value of the specified field.</returns>
        Guid IDataRecord.GetGuid(int i)
        {
            return DataReader.GetGuid(i);
        }

        /// <summary>
        /// Gets the 16-bit signed integer value of the specified field.
        /// </summary>
        /// <returns>The 16-bit signed integer value of the specified field.</returns>
        Int16 IDataRecord.GetInt16(int i)
        {
            return DataReader.GetInt16(i);
        }

        /// <summary>
        /// Gets the 32-bit signed integer value of the specified field.
        /// </summary>
        /// <returns>Gets the 32-bit signed integer value of the specified field.</returns>
        int IDataRecord.GetInt32(int i)
        {
            return DataReader.GetInt32(i);
        }

        /// <summary>
        /// Gets the 64-bit signed integer value of the specified field.
        /// </summary>
        /// <returns>The 64-bit signed integer value of the specified field.</returns>
        Int64 IDataRecord.GetInt64(int i)
        {
            return DataReader.GetInt64(i);
        }

        /// <summary>
        /// Gets the single-precision floating point number of the specified field.
        /// </summary>
        /// <returns>The single-precision floating point number of the specified field.</returns>
        float IDataRecord.GetFloat(int i)
        {
            return DataReader.GetFloat(i);
        }

        /// <summary>
        /// Gets the double-precision floating point number of the specified field.
        /// </summary>
        /// <returns>The double-precision floating point number of the specified field.</returns>
        double IDataRecord.GetDouble(int i)
        {
            return DataReader.GetDouble(i);
        }

        /// <summary>
        /// Gets the string value of the specified field.
        /// </summary>
        string IDataRecord.GetString(int i)
        {
            return DataReader.GetString(i);
        }

        /// <summary>
        /// Gets the fixed-position numeric value of the specified field.
        /// </summary>
        /// <returns>The fixed-position numeric value of the specified field.</returns>
        decimal IDataRecord.GetDecimal(int i)
        {
            return DataReader.GetDecimal(i);
        }

        /// <summary>
        /// Gets the date and time data value of the specified field.
        /// </summary>
        /// <returns>The date and time data value of the specified field.</returns>
        DateTime IDataRecord.GetDateTime(int i)
        {
            return DataReader.GetDateTime(i);
        }

        /// <summary>
        /// Returns an System.Data.IDataReader for the specified column ordinal.
        /// </summary>
        /// <returns>An System.Data.IDataReader.</returns>

        IDataReader IDataRecord.GetData(int i)
        {
            return DataReader.GetData(i);
        }

        /// <summary>
        /// Return whether the specified field is set to null.
        /// </summary>
        /// <returns>true if the specified field is set to null; otherwise, false.</returns>
        bool IDataRecord.IsDBNull(int i)
        {
            return DataReader.IsDBNull(i);
        }

        /// <summary>
        /// Gets the number of columns in the current row.
        /// </summary>
        int IDataRecord.FieldCount
        {
            get { return DataReader.FieldCount; }
        }

        /// <summary>
        /// Gets the column based on its ordinal.
        /// </summary>
        object IDataRecord.this[int i]
        {
            get { return DataReader[i]; }
        }

        /// <summary>
        /// Gets the column based on its name.
        /// </summary>
        object IDataRecord.this[string name]
        {
            get { return DataReader[name]; }
        }

        /// <summary>
        /// Performs tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Releases the data reader, table and data set, then the underlying text reader.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="XmlImportDataReader"/> class.
        /// </summary>
        ~XmlImportDataReader()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases all resources used by the <see cref="T:System.Xml.XmlTextReader"/>.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed objects are released only on explicit disposal. During finalization they
                // may already be collected.
                if (disposing)
                {
                    if (_dataReader != null)
                    {
                        _dataReader.Dispose();
                        _dataReader = null;
                    }
                    if (_dataTable != null)
                    {
                        _dataTable.Dispose();
                        _dataTable = null;
                    }
                    if (_dataSet != null)
                    {
                        _dataSet.Dispose();
                        _dataSet = null;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

    }
}
