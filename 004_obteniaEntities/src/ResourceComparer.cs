using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using obtenia.Entities;
using obtenia.Entities.Validation;

namespace obtenia.Entities
{
}
