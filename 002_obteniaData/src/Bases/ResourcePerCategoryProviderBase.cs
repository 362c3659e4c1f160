#region using directives

using obtenia.Entities;
using obtenia.Data;
using System.Data.SqlTypes;

#endregion

namespace obtenia.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ResourcePerCategoryProviderBaseCore"/> implementation.
	/// It exposes predefined Delete, Get and DeepLoad/DeepSave Methods
	/// using the available Entity's Primary Keys.
	/// </summary>
	/// <seealso cref="ResourcePerCategoryProviderBaseCore"/>
	/// <seealso cref="obtenia.Entities.ResourcePerCategory"/>
	/// <seealso cref="ResourcePerCategoryChildEntityTypes"/>
	/// <seealso cref="obtenia.Data.TransactionManager"/>		
	public abstract class ResourcePerCategoryProviderBase : ResourcePerCategoryProviderBaseCore
	{
        
        
	} // end class
} // end namespace
