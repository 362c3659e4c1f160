#region Using Directives
using System;
using System.Configuration;
#endregion

namespace obtenia.Data.Bases
{
	///<summary>
	///Strongly related to System.Configuration.ConfigurationSection.
	///Encapsulates the "nettiers.datacontroller" configuration section within a configuration file.
	///</summary>
	public class NetTiersServiceSection : System.Configuration.ConfigurationSection
	{
		#region Properties

		#region Providers
		
		/// <summary>
		/// Gets the Type Providers defined in the "nettiers.datacontroller" section in the configuration file.
		/// </summary>
		[ConfigurationProperty("providers")]
		public System.Configuration.ProviderSettingsCollection Providers
		{
			get
			{
				// The collection is created by the configuration system, so it is not null even
				// when the section has no "providers" element.
				return (System.Configuration.ProviderSettingsCollection)base["providers"];
			}
		}
		#endregion
		
		#region DefaultProvider
		
		/// <summary>
		/// Gets or sets the name of default type Provider defined in the "nettiers.datacontroller" section in the configuration file.
		/// </summary>
		[ConfigurationProperty("defaultProvider", DefaultValue = "SqlNetTiersProvider")]
		[System.Configuration.StringValidator(MinLength = 1)]
		public string DefaultProvider
		{
			get
			{
				// With no attribute in the file, this returns "SqlNetTiersProvider"; the validator
				// rejects an empty name.
				return (string)base["defaultProvider"];
			}
			set
			{
				base["defaultProvider"] = value;
			}
		}
		#endregion
		

		#endregion Properties
	} // End Class
} // End Namespace
