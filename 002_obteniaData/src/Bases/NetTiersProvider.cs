#region Using Directives
using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;

using obtenia.Entities;
using obtenia.Data;
#endregion

namespace obtenia.Data.Bases
{
	/// <summary>
	/// The base class of the data providers: it gives access to one provider per table and view,
	/// creates transactions and runs raw commands.
	/// </summary>
	public abstract class NetTiersProvider : ProviderBase
	{
		#region Fields
		private bool enableEntityTracking;
		private Type entityCreationalFactoryType;
		private int defaultCommandTimeout = 30;
		private LoadPolicy currentLoadPolicy = LoadPolicy.PreserveChanges;
		#endregion

		#region Initialize

		/// <summary>
		/// Initializes the provider and reads the settings common to every provider:
		/// <c>enableEntityTracking</c>, <c>entityFactoryType</c> and <c>defaultCommandTimeout</c>.
		/// Each key read is removed from <paramref name="config"/>.
		/// </summary>
		/// <param name="name">The friendly name of the provider.</param>
		/// <param name="config">The attributes given in the configuration for this provider.</param>
		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name, config);

			if (!String.IsNullOrEmpty(config["enableEntityTracking"]))
			{
				enableEntityTracking = Convert.ToBoolean(config["enableEntityTracking"]);
			}
			config.Remove("enableEntityTracking");

			// The factory type may be named without its assembly; it is then looked for in the
			// entities assembly.
			string factoryTypeName = config["entityFactoryType"];
			if (!String.IsNullOrEmpty(factoryTypeName))
			{
				entityCreationalFactoryType = Type.GetType(factoryTypeName) ?? typeof(IEntity).Assembly.GetType(factoryTypeName, true);
			}
			config.Remove("entityFactoryType");

			if (!String.IsNullOrEmpty(config["defaultCommandTimeout"]))
			{
				defaultCommandTimeout = Convert.ToInt32(config["defaultCommandTimeout"]);
			}
			config.Remove("defaultCommandTimeout");
		}

		#endregion

		#region Settings

		/// <summary>
		/// Gets a value indicating whether loaded entities are tracked by the entity manager.
		/// </summary>
		public bool EnableEntityTracking
		{
			get { return enableEntityTracking; }
		}

		/// <summary>
		/// Gets a value indicating whether entities are created through the configured factory.
		/// </summary>
		public bool UseEntityFactory
		{
			get { return entityCreationalFactoryType != null; }
		}

		/// <summary>
		/// Gets the type of the factory that creates entities (<c>entityFactoryType</c>).
		/// </summary>
		public Type EntityCreationalFactoryType
		{
			get { return entityCreationalFactoryType; }
		}

		/// <summary>
		/// Gets the command timeout, in seconds, given by <c>defaultCommandTimeout</c>.
		/// </summary>
		public int DefaultCommandTimeout
		{
			get { return defaultCommandTimeout; }
		}

		/// <summary>
		/// Gets or sets how tracked entities are treated when their rows are read again.
		/// </summary>
		public LoadPolicy CurrentLoadPolicy
		{
			get { return currentLoadPolicy; }
			set { currentLoadPolicy = value; }
		}

		#endregion

		#region Transactions

		/// <summary>
		/// Creates a <see cref="TransactionManager"/> bound to this provider's connection.
		/// </summary>
		public abstract TransactionManager CreateTransaction();

		/// <summary>
		/// Gets a value indicating whether this provider supports transactions.
		/// </summary>
		public abstract bool IsTransactionSupported { get; }

		#endregion

		#region Entity Providers

		/// <summary>Gets the provider of the <c>Language</c> table.</summary>
		public abstract LanguageProviderBase LanguageProvider { get; }

		/// <summary>Gets the provider of the <c>LocalizedName</c> table.</summary>
		public abstract LocalizedNameProviderBase LocalizedNameProvider { get; }

		/// <summary>Gets the provider of the <c>ResourceType</c> table.</summary>
		public abstract ResourceTypeProviderBase ResourceTypeProvider { get; }

		/// <summary>Gets the provider of the <c>Resource</c> table.</summary>
		public abstract ResourceProviderBase ResourceProvider { get; }

		/// <summary>Gets the provider of the <c>Category</c> table.</summary>
		public abstract CategoryProviderBase CategoryProvider { get; }

		/// <summary>Gets the provider of the <c>ResourcePerCategory</c> table.</summary>
		public abstract ResourcePerCategoryProviderBase ResourcePerCategoryProvider { get; }

		/// <summary>Gets the provider of the <c>Import</c> table.</summary>
		public abstract ImportProviderBase ImportProvider { get; }

		/// <summary>Gets the provider of the <c>CategoryWithLocalizedName</c> view.</summary>
		public abstract CategoryWithLocalizedNameProviderBase CategoryWithLocalizedNameProvider { get; }

		#endregion

		#region ExecuteNonQuery

		/// <summary>Runs a stored procedure with the given parameter values.</summary>
		public abstract int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues);

		/// <summary>Runs a stored procedure with the given parameter values within a transaction.</summary>
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);

		/// <summary>Runs a command.</summary>
		public abstract void ExecuteNonQuery(DbCommand commandWrapper);

		/// <summary>Runs a command within a transaction.</summary>
		public abstract void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper);

		/// <summary>Runs a command text.</summary>
		public abstract int ExecuteNonQuery(CommandType commandType, string commandText);

		/// <summary>Runs a command text within a transaction.</summary>
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText);

		#endregion

		#region ExecuteReader

		/// <summary>Runs a stored procedure with the given parameter values.</summary>
		public abstract IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues);

		/// <summary>Runs a stored procedure with the given parameter values within a transaction.</summary>
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);

		/// <summary>Runs a command.</summary>
		public abstract IDataReader ExecuteReader(DbCommand commandWrapper);

		/// <summary>Runs a command within a transaction.</summary>
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper);

		/// <summary>Runs a command text.</summary>
		public abstract IDataReader ExecuteReader(CommandType commandType, string commandText);

		/// <summary>Runs a command text within a transaction.</summary>
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText);

		#endregion

		#region ExecuteDataSet

		/// <summary>Runs a stored procedure with the given parameter values.</summary>
		public abstract DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);

		/// <summary>Runs a stored procedure with the given parameter values within a transaction.</summary>
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);

		/// <summary>Runs a command.</summary>
		public abstract DataSet ExecuteDataSet(DbCommand commandWrapper);

		/// <summary>Runs a command within a transaction.</summary>
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper);

		/// <summary>Runs a command text.</summary>
		public abstract DataSet ExecuteDataSet(CommandType commandType, string commandText);

		/// <summary>Runs a command text within a transaction.</summary>
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText);

		#endregion

		#region ExecuteScalar

		/// <summary>Runs a stored procedure with the given parameter values.</summary>
		public abstract object ExecuteScalar(string storedProcedureName, params object[] parameterValues);

		/// <summary>Runs a stored procedure with the given parameter values within a transaction.</summary>
		public abstract object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);

		/// <summary>Runs a command.</summary>
		public abstract object ExecuteScalar(DbCommand commandWrapper);

		/// <summary>Runs a command within a transaction.</summary>
		public abstract object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper);

		/// <summary>Runs a command text.</summary>
		public abstract object ExecuteScalar(CommandType commandType, string commandText);

		/// <summary>Runs a command text within a transaction.</summary>
		public abstract object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText);

		#endregion
	}
}
