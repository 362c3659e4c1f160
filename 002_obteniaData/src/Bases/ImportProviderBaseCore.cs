using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using obtenia;
using obtenia.Data;
using obtenia.Data.Bases;
using obtenia.Entities;

namespace obtenia.Data.Bases
{
	///<summary>
	/// This class represent the base layer for access the <c>Import</c> table in the underling database.
	/// This class allows you to strongly type a data access layer (DAL) without writing ADO.NET code.
	/// </summary>
	public abstract class ImportProviderBaseCore : EntityProviderBase<obtenia.Entities.Import, obtenia.Entities.ImportKey>
	{				
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, obtenia.Entities.ImportKey key)
		{
			// The composite key carries only IdRow, so keyed deletes reduce to the integer
			// overload that the concrete provider implements.
			return Delete(transactionManager, key.IdRow);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="idRow">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int idRow)
		{
			// A null transaction manager asks the concrete provider to run the delete outside any
			// caller transaction.
			return Delete(null, idRow);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idRow">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int idRow);
		
		#endregion Delete Methods
		
		#region Get from Many To Many Relationship Functions
		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override obtenia.Entities.Import Get(TransactionManager transactionManager, obtenia.Entities.ImportKey key, int start, int pageLength)
		{
			// Paging arguments pass through unchanged; since idRow is unique, only a start of 0
			// with a page length of at least 1 can return the row.
			return GetByIdRow(transactionManager, key.IdRow, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>idRow</c> unique column value.
		///<br/>	Retrieves a row from the DataSource and fills a obtenia.Entities.Import class.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>idRow</c> unique index.
		/// </remarks>
		/// <param name="idRow">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public obtenia.Entities.Import GetByIdRow(int idRow)
		{
			// The count is discarded; it is set only so the out parameter can be passed.
			int count = -1;
			// A start of 0 with int.MaxValue as page length means no paging: every matching row is
			// read.
			return GetByIdRow(null,idRow, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>idRow</c> unique column value.
		///<br/>	Filled Entity class.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>idRow</c> unique index.
		/// </remarks>
		/// <param name="idRow">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public obtenia.Entities.Import GetByIdRow(int idRow, int start, int pageLength)
		{
			int count = -1;
			return GetByIdRow(null, idRow, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>idRow</c> unique column value.
		///<br/>	Retrieves a row from the DataSource and fills a obtenia.Entities.Import class.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>idRow</c> unique index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idRow">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public obtenia.Entities.Import GetByIdRow(TransactionManager transactionManager, int idRow)
		{
			int count = -1;
			return GetByIdRow(transactionManager, idRow, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>idRow</c> unique column value.
		///<br/>	Filled Entity class.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>idRow</c> unique index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idRow">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public obtenia.Entities.Import GetByIdRow(TransactionManager transactionManager, int idRow, int start, int pageLength)
		{
			int count = -1;
			return GetByIdRow(transactionManager, idRow, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>idRow</c> unique column value.
		///<br/>	Filled Entity class.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>idRow</c> unique index.
		/// </remarks>
		/// <param name="idRow">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the Entity class.</returns>
		public obtenia.Entities.Import GetByIdRow(int idRow, int start, int pageLength, out int count)
		{
			// This overload differs from the others only by exposing the total count the concrete
			// query reports.
			return GetByIdRow(null, idRow, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>idRow</c> unique column value.
		///<br/>	Retrieves a row from the DataSource and fills a obtenia.Entities.Import class.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>idRow</c> unique index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idRow">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the Entity class.</returns>
		public abstract obtenia.Entities.Import GetByIdRow(TransactionManager transactionManager, int idRow, int start, int pageLength, out int count);
						
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>catid</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>catid</c> index.
		/// </remarks>
		/// <param name="catid"></param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByCatid(int catid)
		{
			int count = -1;
			// int.MaxValue as page length reads every row with this catid; a large category can
			// make this a big list.
			return GetByCatid(null,catid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>catid</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>catid</c> index.
		/// </remarks>
		/// <param name="catid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByCatid(int catid, int start, int pageLength)
		{
			int count = -1;
			return GetByCatid(null, catid, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>catid</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>catid</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="catid"></param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByCatid(TransactionManager transactionManager, int catid)
		{
			int count = -1;
			return GetByCatid(transactionManager, catid, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>catid</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>catid</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="catid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByCatid(TransactionManager transactionManager, int catid, int start, int pageLength)
		{
			int count = -1;
			return GetByCatid(transactionManager, catid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>catid</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>catid</c> index.
		/// </remarks>
		/// <param name="catid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByCatid(int catid, int start, int pageLength, out int count)
		{
			return GetByCatid(null, catid, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>catid</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>catid</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="catid"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A typed collection of Entity objects.</returns>
		public abstract obtenia.Entities.TList<obtenia.Entities.Import> GetByCatid(TransactionManager transactionManager, int catid, int start, int pageLength, out int count);
								
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>language</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>language</c> index.
		/// </remarks>
		/// <param name="language"></param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByLanguage(string language)
		{
			int count = -1;
			// The language value is passed through as given, so any null or empty-string handling
			// belongs to the concrete provider.
			return GetByLanguage(null,language, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>language</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>language</c> index.
		/// </remarks>
		/// <param name="language"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByLanguage(string language, int start, int pageLength)
		{
			int count = -1;
			return GetByLanguage(null, language, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>language</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>language</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="language"></param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByLanguage(TransactionManager transactionManager, string language)
		{
			int count = -1;
			return GetByLanguage(transactionManager, language, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>language</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>language</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="language"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByLanguage(TransactionManager transactionManager, string language, int start, int pageLength)
		{
			int count = -1;
			return GetByLanguage(transactionManager, language, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>language</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>language</c> index.
		/// </remarks>
		/// <param name="language"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByLanguage(string language, int start, int pageLength, out int count)
		{
			return GetByLanguage(null, language, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>language</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>language</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="language"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A typed collection of Entity objects.</returns>
		public abstract obtenia.Entities.TList<obtenia.Entities.Import> GetByLanguage(TransactionManager transactionManager, string language, int start, int pageLength, out int count);
								
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>resourcetype</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>resourcetype</c> index.
		/// </remarks>
		/// <param name="resourcetype"></param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByResourcetype(int? resourcetype)
		{
			int count = -1;
			// resourcetype is nullable because the column allows nulls; how a null filter is
			// matched is decided by the concrete provider.
			return GetByResourcetype(null,resourcetype, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>resourcetype</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>resourcetype</c> index.
		/// </remarks>
		/// <param name="resourcetype"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByResourcetype(int? resourcetype, int start, int pageLength)
		{
			int count = -1;
			return GetByResourcetype(null, resourcetype, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>resourcetype</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>resourcetype</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="resourcetype"></param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByResourcetype(TransactionManager transactionManager, int? resourcetype)
		{
			int count = -1;
			return GetByResourcetype(transactionManager, resourcetype, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>resourcetype</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>resourcetype</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="resourcetype"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByResourcetype(TransactionManager transactionManager, int? resourcetype, int start, int pageLength)
		{
			int count = -1;
			return GetByResourcetype(transactionManager, resourcetype, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>resourcetype</c> index column value.
		///<br/>	Filled collection of Entity objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>resourcetype</c> index.
		/// </remarks>
		/// <param name="resourcetype"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A typed collection of Entity objects.</returns>
		public obtenia.Entities.TList<obtenia.Entities.Import> GetByResourcetype(int? resourcetype, int start, int pageLength, out int count)
		{
			return GetByResourcetype(null, resourcetype, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>resourcetype</c> index column value.
		///<br/>	Retrieves rows from the DataSource and fills a collection of obtenia.Entities.Import objects.
		/// </summary>
		/// <remarks>
		/// Filter based on the <c>resourcetype</c> index.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="resourcetype"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A typed collection of Entity objects.</returns>
		public abstract obtenia.Entities.TList<obtenia.Entities.Import> GetByResourcetype(TransactionManager transactionManager, int? resourcetype, int start, int pageLength, out int count);
						
		#endregion Get By Index Functions
		
		#region Custom Methods
		
		#region TruncateMainTables
		
		/// <summary>
		///	Executes the TruncateMainTables operation.
		/// </summary>
		public void TruncateMainTables()
		{
			// The paging pair is forwarded to match the generated signature, but this operation
			// returns nothing, so start and pageLength yield no rows to the caller.
			TruncateMainTables(null, 0, int.MaxValue );
		}
		
		/// <summary>
		///	Executes the TruncateMainTables operation.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public void TruncateMainTables(int start, int pageLength)
		{
			TruncateMainTables(null, start, pageLength);
		}
		
		/// <summary>
		///	Executes the TruncateMainTables operation.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public void TruncateMainTables(TransactionManager transactionManager)
		{
			TruncateMainTables(transactionManager, 0, int.MaxValue );
		}
		
		/// <summary>
		///	Executes the TruncateMainTables operation.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public abstract void TruncateMainTables(TransactionManager transactionManager, int start, int pageLength);
				
		#endregion
		
		
		#region PostProcess
		
		/// <summary>
		///	Executes the PostProcess operation.
		/// </summary>
		public void PostProcess()
		{
			// Same default arguments as TruncateMainTables: no transaction, start 0, no page
			// limit.
			PostProcess(null, 0, int.MaxValue );
		}
		
		/// <summary>
		///	Executes the PostProcess operation.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public void PostProcess(int start, int pageLength)
		{
			PostProcess(null, start, pageLength);
		}
		
		/// <summary>
		///	Executes the PostProcess operation.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public void PostProcess(TransactionManager transactionManager)
		{
			PostProcess(transactionManager, 0, int.MaxValue );
		}
		
		/// <summary>
		///	Executes the PostProcess operation.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public abstract void PostProcess(TransactionManager transactionManager, int start, int pageLength);
				
		#endregion
		#endregion
		
		#region Helper Functions
		
		/// <summary>
		/// 	Fill a TList&lt;Import&gt; From a DataReader 
		/// </summary>
		/// <param name="reader">Datasource.</param>
		/// <param name="rows">The list to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>The filled TList&lt;Import&gt;.</returns>
		public static TList<Import> Fill(IDataReader reader, TList<Import> rows, int start, int pageLength)
		{
			// skip the results until the offset
			for (int i = 0; i < start; i++)
			{
				// If the reader has fewer rows than start, the list is returned unchanged rather
				// than failing.
				if (!reader.Read()) return rows; // we are done
			}

			// retrieve the rows
			for (int i = 0; i < pageLength; i++)
			{
				// Stops early when the reader runs out, so rows may grow by fewer than pageLength
				// items, possibly none.
				if (!reader.Read()) break; // we are done
			
				string key = null;
				Import c = null;
				
				// only provide entity tracking is enabled
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is "Import|" plus the first column read as an int, with a
					// DB null mapped to 0; for example idRow 42 gives "Import|42". Column 0 must
					// therefore be idRow.
					key = new System.Text.StringBuilder("Import")
					.Append("|").Append((reader.IsDBNull(0))?(int)0:(int)reader[0]).ToString();
					// With tracking enabled this may return an entity already in memory, so the
					// checks below decide whether its current values may be overwritten.
					c = EntityManager.LocateOrCreate<Import>(
					key.ToString(), // EntityTrackingKey
					"Import",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					// Without the entity factory, key stays null and is stored as null on the
					// entity below.
					c = new Import();
				}
			
				// Overwrite the entity only when tracking is off, it is newly added, or the load
				// policy permits it: PreserveChanges refreshes only unchanged entities,
				// DiscardChanges also replaces changed ones. Otherwise the in-memory copy, with
				// its pending edits, is added as is.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					DataRepository.Provider.EnableEntityTracking && DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged ||
					DataRepository.Provider.EnableEntityTracking && DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
				{
					// Events are suppressed while fields are set so that filling from the database
					// does not raise change notifications; they are turned back on after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// idRow and catid are cast without a null check, so a DB null in either column
					// throws InvalidCastException.
					c.IdRow = (System.Int32)reader["idRow"];
					c.Catid = (System.Int32)reader["catid"];
					c.Resourcetype = (reader.IsDBNull(reader.GetOrdinal("resourcetype")))?null:(System.Int32?)reader["resourcetype"];
					c.Value = (reader.IsDBNull(reader.GetOrdinal("value")))?null:(System.String)reader["value"];
					c.Title = (reader.IsDBNull(reader.GetOrdinal("title")))?null:(System.String)reader["title"];
					c.Language = (reader.IsDBNull(reader.GetOrdinal("language")))?null:(System.String)reader["language"];
					c.IdLabel = (reader.IsDBNull(reader.GetOrdinal("idLabel")))?null:(System.Int32?)reader["idLabel"];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the unchanged baseline, so a later save
					// does not treat them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// The entity is added even when the policy check skipped the refresh, so the page
				// always keeps one item per row read.
				rows.Add(c);
			}
			
			return rows;
		}
		
		/// <summary>
		///		Refreshes the <see cref="Import"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Import"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Import entity)
		{
			// An empty reader leaves the entity untouched and raises no error.
			if (!reader.Read()) return;
			
			entity.IdRow = (System.Int32)reader["idRow"];
			entity.Catid = (System.Int32)reader["catid"];
			entity.Resourcetype = (reader.IsDBNull(reader.GetOrdinal("resourcetype")))?null:(System.Int32?)reader["resourcetype"];
			entity.Value = (reader.IsDBNull(reader.GetOrdinal("value")))?null:(System.String)reader["value"];
			entity.Title = (reader.IsDBNull(reader.GetOrdinal("title")))?null:(System.String)reader["title"];
			entity.Language = (reader.IsDBNull(reader.GetOrdinal("language")))?null:(System.String)reader["language"];
			entity.IdLabel = (reader.IsDBNull(reader.GetOrdinal("idLabel")))?null:(System.Int32?)reader["idLabel"];
			// Unlike Fill, this neither suppresses entity events nor sets the tracking key.
			entity.AcceptChanges();
		}
		
		/// <summary>
		///		Refreshes the <see cref="Import"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Import"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Import entity)
		{
			// Only the first row of the first table is used; an empty table makes Rows[0] throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.IdRow = (System.Int32)dataRow["idRow"];
			entity.Catid = (System.Int32)dataRow["catid"];
			entity.Resourcetype = Convert.IsDBNull(dataRow["resourcetype"]) ? null : (System.Int32?)dataRow["resourcetype"];
			entity.Value = Convert.IsDBNull(dataRow["value"]) ? null : (System.String)dataRow["value"];
			entity.Title = Convert.IsDBNull(dataRow["title"]) ? null : (System.String)dataRow["title"];
			entity.Language = Convert.IsDBNull(dataRow["language"]) ? null : (System.String)dataRow["language"];
			entity.IdLabel = Convert.IsDBNull(dataRow["idLabel"]) ? null : (System.Int32?)dataRow["idLabel"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of its property with Type Name Attribute in it and supported by current Provider
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Import"/> object to load.</param>
		/// <param name="deep">Property collection nested two levels deep</param>
		/// <param name="deepLoadType">DeepLoad Type (Shallow, Includes)</param>
		/// <param name="childTypes">Type array to include child type to get hierarchical object, supported in DeepLoadType.IncludeChildren, pass null to include all child types, this is replacement of old Exclude/Include Childen boolean.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance of already loaded Type objects in DeepLoad operation, helpful to prevent endless recursion, pass null if not confirm</param>
		internal override void DeepLoad(TransactionManager transactionManager, Import entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored so that recursive deep loads can pass absent children.
			if (entity == null)
			{
				return;
			}
			
			#region Composite Parent Properties
			
			#endregion
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded. 
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
		
		

			
			// Execute all DeepLoad Method Call backs (this fires all the delegate methods in the dictionary)
			// Fire child Properties (from the deepHandles delegate list and invoke the callback handles)
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				// The dictionary is never filled here, because Import has no child relations, so
				// this loop runs zero times.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			deepHandles = null;
		}
				
		#endregion 
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object based of its property with Type Name Attribute in it and supported by current Provider
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Import"/> object to load.</param>
		/// <param name="deepSaveType">Specify the <see cref="DeepSaveType"/> enumeration item describing what areas to save;properties,List,All. Note: Saving All is the default setting if you don't specify.</param>
		/// <param name="childTypes">Type array to include child type to save hierarchical object, pass null to exclude all child types.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance of already Saved Type objects in DeepSave operation, helpful to prevent endless recursion, pass null if not confirm</param>
		/// <returns>Returns true if save successful; false if <paramref name="entity"/> is <c>null</c>.</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Import entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Returning false here is the documented signal that nothing was saved.
			if (entity == null)
			{
				return false;
			}

			// Fire all DeepSave Properties
			if (!entity.IsDeleted) Save(transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<System.Delegate, object> deepHandles = new Dictionary<System.Delegate, object>();
			
			// Fire all DeepSave Method Call backs and fire the delegate methods in the dictionary
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			// A deleted entity is saved after the child callbacks, so children are handled before
			// the parent row is removed; live entities were saved before them.
			if (entity.IsDeleted) Save(transactionManager, entity);
			
			deepHandles = null;
			
			return true;
		}
		#endregion
	} // end class
} // end namespace
