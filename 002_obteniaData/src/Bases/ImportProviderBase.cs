using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using obtenia;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;

namespace obtenia.Data.Bases
{		
	///<summary>
	/// provide the base class for the the <c>Import</c> table.
	///</summary>
	public abstract class ImportProviderBase : ImportProviderBaseCore
	{
	}
	
} // end namespace
