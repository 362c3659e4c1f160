using obtenia.Entities;
using obtenia.Data;

namespace obtenia.Data.Bases
{
	/// <summary>
	///	This class is the base class for any <see cref="ResourceTypeProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods based on the primary key and all unique indexes defined in the Data Source.
	/// </summary>
	public abstract class ResourceTypeProviderBase : ResourceTypeProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceTypeProviderBase"/> class.
		/// </summary>
		protected ResourceTypeProviderBase()
		{
		}
	} // end class	
} // end namespace
