#region Using Directives
using System;
using System.Configuration.Provider;

using obtenia.Data;
#endregion

namespace obtenia.Data.Bases
{		
	/// <summary>
	/// Provides access to a collection of NetTiersProvider objects.
	/// </summary>
	public class NetTiersProviderCollection : ProviderCollection
	{	
		/// <summary>
		/// Allow the retreival of a provider by its name.
		/// </summary>
		public new NetTiersProvider this[string name]
		{
			// Throws InvalidCastException if a provider of another type was stored under this
			// name.
			get { return (NetTiersProvider)base[ name ]; }
		}
			
		/// <summary>
		/// Adds a NetTiersProvider providers to the collection.
		/// </summary>
		/// <param name="provider">The NetTiersProvider provider to add.</param>
		public void Add(NetTiersProvider provider) 
		{
		   if (provider == null) 
		      throw new ArgumentNullException("provider");

		   // Always false after the null check because of the parameter type.
		   if (!(provider is NetTiersProvider))
		        throw new ArgumentException("Invalid provider type", "provider");

		   base.Add(provider);
		}	
	}	
}
