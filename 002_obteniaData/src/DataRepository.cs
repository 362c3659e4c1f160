using System;
using System.Collections.Generic;
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;
using System.Web;
using obtenia.Data.Bases;

namespace obtenia.Data
{
	/// <summary>
	/// This class is a simple helper class that provides
	/// static methods to obtain instances of the data providers.
	/// It also holds references to the business object repositories
	/// involved in table relationships
	/// </summary>
	[CLSCompliant(true)]
	public sealed class DataRepository
	{
		private static Dictionary<string, ConnectionProvider> _connections;

		/// <summary>
		/// Initializes a new instance of the Data.DataRepository class
		/// </summary>
		DataRepository()
		{
		}

		/// <summary>
		/// Provides an easier way to load a specific NetTiersProvider
		/// </summary>
		public static void LoadProvider(NetTiersProvider provider)
		{
			LoadProvider(provider, false);
		}

		/// <summary>
		/// Provides an easier way to load a specific NetTiersProvider
		/// </summary>
		public static void LoadProvider(NetTiersProvider provider, bool setAsDefault)
		{
			if (provider == null)
			{
				throw (new ArgumentNullException("provider"));
			}

			// Lazy Initialization
			if (_providers == null)
			{
				lock (SyncRoot)
				{
					if (_providers == null)
					{
						_providers = new NetTiersProviderCollection();
					}
				}
			}
			
			// A provider whose name is already registered is not added again, but it can still
			// become the default below.
			if (_providers[provider.Name] == null)
			{
				lock (_providers.SyncRoot)
				{
					_providers.Add(provider);
				}
			}
			
			// The first provider loaded becomes the default even when setAsDefault is false; later
			// ones replace it only when setAsDefault is true.
			if (_provider == null || setAsDefault)
			{
				lock (SyncRoot)
				{
					// Checked again under the lock because another thread may have set the default
					// between the outer test and taking the lock.
					if (_provider == null || setAsDefault)
					{
						_provider = provider;
					}
				}
			}
		}

		/// <summary>
		/// Double-checked on _provider rather than _providers, so a collection created by
		/// LoadProvider without a default is replaced here with the configured one.
		/// </summary>
		static void LoadProviders()
		{
			// Avoid claiming lock if providers are already loaded
			if (_provider == null)
			{
				lock (SyncRoot)
				{
					// Do this again to make sure _provider is still null
					if (_provider == null)
					{
						// Load registered providers and point _provider to the default provider
						_providers = new NetTiersProviderCollection();
						ProvidersHelper.InstantiateProviders(NetTiersSection.Providers, _providers, typeof(NetTiersProvider));
						// The default provider name must match one of the configured providers,
						// otherwise the lookup yields null and the check below throws.
						_provider = _providers[NetTiersSection.DefaultProvider];

						if (_provider == null)
						{
							throw new ProviderException("Unable to load default NetTiersProvider");
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the data provider as configured in the web.config
		/// </summary>
		public static NetTiersProvider Provider
		{
			get 
			{
				LoadProviders();
				return _provider;
			}
		}

		/// <summary>
		/// Gets NetTiersProvider objects from the web.config.
		/// </summary>
		public static NetTiersProviderCollection Providers
		{
			get
			{
				LoadProviders();
				return _providers;
			}
		}

		/// <summary>
		/// Opens a database connection and begins a transaction.
		/// </summary>
		/// <returns>Transaction</returns>
		public TransactionManager CreateTransaction()
		{
			// Uses the static default provider without loading it first, so this fails when no
			// provider has been loaded yet.
			return _provider.CreateTransaction();
		}
		
		/// <summary>
		/// Returns the data section with all settings
		/// </summary>
		public static NetTiersServiceSection NetTiersSection
		{
			get
			{
				// Read on every access without caching; "netTiersService" wins over "obtenia.Data"
				// when both sections exist.
				_section = WebConfigurationManager.GetSection("netTiersService") as NetTiersServiceSection;
				
				if (_section == null)
				{
					_section = WebConfigurationManager.GetSection("obtenia.Data") as NetTiersServiceSection;
				}
				
				if (_section == null)
				{
					throw new ProviderException("Unable to load NetTiersServiceSection");
				}

				return _section;
			}
		}

		/// <summary>
		/// Gets connection strings from the web.config file.
		/// </summary>
		/// <value>
		/// A ConnectionStringSettingsCollection storing connection string settings.
		/// </value>
		public static ConnectionStringSettingsCollection ConnectionStrings
		{
			get
			{
				return System.Web.Configuration.WebConfigurationManager.ConnectionStrings;
			}
		}

		/// <summary>
		/// Gets connections handled by this repository.
		/// </summary>
		/// <value>
		/// A Dictionary storing a mapping between connection srtings and connection objects.
		/// </value>
		public static Dictionary<string, ConnectionProvider> Connections
		{
			get
			{
				if (_connections == null)
				{
					lock (SyncRoot)
					{
						if (_connections == null)
						{
							_connections = new Dictionary<string, ConnectionProvider>();
							foreach (ConnectionStringSettings settings in ConnectionStrings)
							{
								// Names must be unique; a duplicate connection string name makes
								// Add throw and leaves the dictionary partly filled.
								_connections.Add(settings.Name, new ConnectionProvider(settings.Name));
							}
						}
					}
				}
				return _connections;
			}
		}

		public static void AddConnection(string connectionStringName, string connectionString)
		{
			ConnectionProvider connection;
			lock (SyncRoot)
			{
				// Remove then Add lets a name be replaced; both happen under the lock so no reader
				// sees the entry missing between the two steps.
				Connections.Remove(connectionStringName);
				// Registered under its name, so a later LoadProviders for this connection passes
				// the explicit string into the provider parameters.
				connection = new ConnectionProvider(connectionStringName, connectionString);
				Connections.Add(connectionStringName, connection);
			}
		}

		/// <summary>
		/// Volatile so the unlocked first null checks see values written by another thread inside
		/// the lock.
		/// </summary>
		private static volatile NetTiersProvider _provider = null;
		private static volatile NetTiersProviderCollection _providers = null;
		private static volatile NetTiersServiceSection _section = null;
		private static object SyncRoot = new Object();

		/// <summary>
		/// Wrapper for a connection string to provide a simple entrypoint to the DataAccessLogic Layer.
		/// </summary>
		public sealed class ConnectionProvider
		{
			/// <summary>
			/// Separate from the repository-wide fields, so each connection keeps its own provider
			/// instances.
			/// </summary>
			NetTiersProvider _provider;
			NetTiersProviderCollection _providers;
			string _connectionStringName;
			string _connectionString;

			/// <summary>
			/// With only a name, the provider resolves the string from configuration through the
			/// "connectionStringName" parameter.
			/// </summary>
			public ConnectionProvider(string connectionStringName)
			{
				_connectionStringName = connectionStringName;
			}

			public ConnectionProvider(string connectionStringName, string connectionString)
			{
				_connectionString = connectionString;
				_connectionStringName = connectionStringName;
			}

			/// <summary>
			/// Returns the data provider as configured in the web.config
			/// </summary>
			public NetTiersProvider Provider
			{
				get
				{
					LoadProviders();
					return _provider;
				}
			}

			/// <summary>
			/// Gets NetTiersProvider objects from the web.config.
			/// </summary>
			public NetTiersProviderCollection Providers
			{
				get
				{
					LoadProviders();
					return _providers;
				}
			}

			void LoadProviders()
			{
				// Runs first so the default provider is loaded and its failure surfaces as a
				// ProviderException before this connection's providers are built from the same
				// section.
				DataRepository.LoadProviders();
				if (_providers == null)
				{
					lock (SyncRoot)
					{
						// Do this again to make sure _providers is still null
						if (_providers == null)
						{
							// configure the section to use a the appropriate connectionStringName.
							for(int i = 0; i < DataRepository.NetTiersSection.Providers.Count; i++)
							{
								// Every connection provider writes into the one shared
								// configuration section, so these values stay behind for any later
								// instantiation that reads the section, including the static
								// LoadProviders if it has not yet run.
								DataRepository.NetTiersSection.Providers[i].Parameters["connectionStringName"] = _connectionStringName;
								// Removed on every pass so an explicit string left by an earlier
								// connection cannot leak into one that only names a connection
								// string.
								DataRepository.NetTiersSection.Providers[i].Parameters.Remove("connectionString");
								// A null or empty string leaves only the name, so configuration
								// supplies the actual string.
								if (!String.IsNullOrEmpty(_connectionString))
								{
									DataRepository.NetTiersSection.Providers[i].Parameters["connectionString"] = _connectionString;
								}
							}
							
							// Load registered providers and point _provider to the default provider
							_providers = new NetTiersProviderCollection();
							ProvidersHelper.InstantiateProviders(DataRepository.NetTiersSection.Providers, _providers, typeof(NetTiersProvider));
							// Unlike the static loader, a missing default provider is not reported
							// here; Provider then returns null.
							_provider = _providers[DataRepository.NetTiersSection.DefaultProvider];
						}
					}
				}
			}
		}

		//############################################################
		#region Provider Getters
		//############################################################

		#region LanguageProvider

		/// <summary>
		/// Gets The Current Underlying Provider with type = LanguageProviderBase
		/// </summary>
		public static LanguageProviderBase LanguageProvider
		{
			get
			{
				LoadProviders();
				// Each table provider comes from the default provider loaded from configuration,
				// not from any entry in Connections.
				return _provider.LanguageProvider;
			}
		}
		#endregion
		
		#region LocalizedNameProvider

		/// <summary>
		/// Gets The Current Underlying Provider with type = LocalizedNameProviderBase
		/// </summary>
		public static LocalizedNameProviderBase LocalizedNameProvider
		{
			get
			{
				LoadProviders();
				return _provider.LocalizedNameProvider;
			}
		}
		#endregion
		
		#region ResourceTypeProvider

		/// <summary>
		/// Gets The Current Underlying Provider with type = ResourceTypeProviderBase
		/// </summary>
		public static ResourceTypeProviderBase ResourceTypeProvider
		{
			get
			{
				LoadProviders();
				return _provider.ResourceTypeProvider;
			}
		}
		#endregion
		
		#region ResourceProvider

		/// <summary>
		/// Gets The Current Underlying Provider with type = ResourceProviderBase
		/// </summary>
		public static ResourceProviderBase ResourceProvider
		{
			get
			{
				LoadProviders();
				return _provider.ResourceProvider;
			}
		}
		#endregion
		
		#region CategoryProvider

		/// <summary>
		/// Gets The Current Underlying Provider with type = CategoryProviderBase
		/// </summary>
		public static CategoryProviderBase CategoryProvider
		{
			get
			{
				LoadProviders();
				return _provider.CategoryProvider;
			}
		}
		#endregion
		
		#region ResourcePerCategoryProvider

		/// <summary>
		/// Gets The Current Underlying Provider with type = ResourcePerCategoryProviderBase
		/// </summary>
		public static ResourcePerCategoryProviderBase ResourcePerCategoryProvider
		{
			get
			{
				LoadProviders();
				return _provider.ResourcePerCategoryProvider;
			}
		}
		#endregion
		
		#region ImportProvider

		/// <summary>
		/// Gets The Current Underlying Provider with type = ImportProviderBase
		/// </summary>
		public static ImportProviderBase ImportProvider
		{
			get
			{
				LoadProviders();
				return _provider.ImportProvider;
			}
		}
		#endregion
		
		#region CategoryWithLocalizedNameProvider

		/// <summary>
		/// Gets The Current Underlying Provider with type = CategoryWithLocalizedNameProviderBase
		/// </summary>
		public static CategoryWithLocalizedNameProviderBase CategoryWithLocalizedNameProvider
		{
			get
			{
				LoadProviders();
				return _provider.CategoryWithLocalizedNameProvider;
			}
		}
		#endregion
		
		#endregion
	}
}
