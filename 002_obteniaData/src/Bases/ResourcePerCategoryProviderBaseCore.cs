#region using directives

using System;
using System.Data;
using System.Collections.ObjectModel;
using System.Collections.Generic;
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
	/// <seealso cref="ResourcePerCategoryProviderBase"/>
	/// <seealso cref="obtenia.Entities.ResourcePerCategory"/>
	/// <seealso cref="ResourcePerCategoryChildEntityTypes"/>
	/// <seealso cref="obtenia.Data.TransactionManager"/>		
	public abstract class ResourcePerCategoryProviderBaseCore : EntityProviderBase<ResourcePerCategory, ResourcePerCategoryKey>
	{
		#region "Delete methods"
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory">. Primary Key.</param>
		/// <param name="idResource">. Primary Key.</param>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>	
		public abstract bool Delete(TransactionManager transactionManager, int idCategory, int idResource);
		
		#endregion "Delete methods"
		
		#region "Get By Foreign Key Functions"
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Category_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows returned.</param>
		/// <returns>Returns An IEntityDaoBase implementation object.</returns>	
		public abstract TList<ResourcePerCategory> GetByIdCategory(TransactionManager transactionManager, int idCategory, int start, int pageLength, out int count);
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Resource_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows returned.</param>
		/// <returns>Returns An IEntityDaoBase implementation object.</returns>	
		public abstract TList<ResourcePerCategory> GetByIdResource(TransactionManager transactionManager, int idResource, int start, int pageLength, out int count);

		#endregion
		
		#region "Get By Index Functions"
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on PK_xxxxxxxxx_1 Index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory"></param>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows returned.</param>
		/// <returns>Returns a ResourcePerCategory object.</returns>
		public abstract ResourcePerCategory GetByIdCategoryIdResource(TransactionManager transactionManager, int idCategory, int idResource, int start, int pageLength, out int count);
		
		#endregion "Get By Index Functions"
	
		#region "Delete Methods"

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, ResourcePerCategoryKey key)
		{
			// The composite key is passed as IdCategory first and IdResource second, which matches
			// the order of the abstract Delete.
			return Delete(transactionManager, key.IdCategory, key.IdResource );
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="idCategory">. Primary Key.</param>
		/// <param name="idResource">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>		
		public bool Delete(int idCategory, int idResource)
		{
			// This overload passes no TransactionManager and defers to the abstract Delete.
			return Delete(null, idCategory, idResource);
		}
		#endregion
		
		#region Get By Foreign Key Functions

		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Category_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="idCategory"></param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdCategory(int idCategory)
		{
			int count = -1;
			// The range 0 to int.MaxValue requests every matching row. The count is filled but not
			// returned from this overload.
			return GetByIdCategory(idCategory, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Category_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory"></param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdCategory(TransactionManager transactionManager, int idCategory)
		{
			int count = -1;
			// All rows for the category are read within the given transaction. Only the list is
			// returned.
			return GetByIdCategory(transactionManager, idCategory, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Category_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdCategory(TransactionManager transactionManager, int idCategory, int start, int pageLength)
		{
			int count = -1;
			return GetByIdCategory(transactionManager, idCategory, start, pageLength, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Category_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="idCategory"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdCategory(int idCategory, int start, int pageLength)
		{
			int count = -1;
			// Paged read without a TransactionManager. The row count is dropped.
			return GetByIdCategory(null, idCategory, start, pageLength, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Category_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="idCategory"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows returned.</param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdCategory(int idCategory, int start, int pageLength, out int count)
		{
			return GetByIdCategory(null, idCategory, start, pageLength, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Resource_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="idResource"></param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdResource(int idResource)
		{
			int count = -1;
			// All rows for the resource are read, starting at 0 and ending at int.MaxValue.
			return GetByIdResource(idResource, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Resource_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idResource"></param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdResource(TransactionManager transactionManager, int idResource)
		{
			int count = -1;
			return GetByIdResource(transactionManager, idResource, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Resource_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdResource(TransactionManager transactionManager, int idResource, int start, int pageLength)
		{
			int count = -1;
			return GetByIdResource(transactionManager, idResource, start, pageLength, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Resource_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdResource(int idResource, int start, int pageLength)
		{
			int count = -1;
			return GetByIdResource(null, idResource, start, pageLength, out count);
		}
		
		/// <summary>
		///	A method that gets a row(s) from the DataSource - based on the Resource_ResourcePerCategory_FK Foreign key.
		/// </summary>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows returned.</param>
		/// <returns>Returns an IList of ResourcePerCategory objects.</returns>
		public TList<ResourcePerCategory> GetByIdResource(int idResource, int start, int pageLength, out int count)
		{
			return GetByIdResource(null, idResource, start, pageLength, out count);
		}
		#endregion	
		
		#region "Get By Index Functions"
	
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override ResourcePerCategory Get(TransactionManager transactionManager, ResourcePerCategoryKey key, int start, int pageLength)
		{
			int count = -1;
			// Paging arguments pass straight through, and only one entity is returned for the key
			// pair. The count is discarded.
			return GetByIdCategoryIdResource(transactionManager, key.IdCategory, key.IdResource, start, pageLength, out count);
		}
		
		/// <summary>
		///	A method that gets a row from the DataSource - based on the PK_xxxxxxxxx_1 index.
		/// </summary>
		/// <param name="idCategory"></param>
		/// <param name="idResource"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public ResourcePerCategory GetByIdCategoryIdResource(int idCategory, int idResource)
		{
			int count = -1;
			// Both ids together identify at most one row, so reading from 0 to int.MaxValue still
			// yields a single entity.
			return GetByIdCategoryIdResource(null, idCategory, idResource, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	A method that gets a row from the DataSource - based on the PK_xxxxxxxxx_1 index.
		/// </summary>
		/// <param name="idCategory"></param>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public ResourcePerCategory GetByIdCategoryIdResource(int idCategory, int idResource, int start, int pageLength)
		{
			int count = -1;
			return GetByIdCategoryIdResource(null, idCategory, idResource, start, pageLength, out count);
		}
		
		/// <summary>
		///	A method that gets a row from the DataSource - based on the PK_xxxxxxxxx_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory"></param>
		/// <param name="idResource"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public ResourcePerCategory GetByIdCategoryIdResource(TransactionManager transactionManager, int idCategory, int idResource)
		{
			int count = -1;
			return GetByIdCategoryIdResource(transactionManager, idCategory, idResource, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	A method that gets a row from the DataSource - based on the PK_xxxxxxxxx_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idCategory"></param>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public ResourcePerCategory GetByIdCategoryIdResource(TransactionManager transactionManager, int idCategory, int idResource, int start, int pageLength)
		{
			int count = -1;
			// This overload exists only to drop the out count. All arguments are forwarded
			// unchanged.
			return GetByIdCategoryIdResource(transactionManager, idCategory, idResource, start, pageLength, out count);
		}
		
		/// <summary>
		///	A method that gets a row from the DataSource - based on the PK_xxxxxxxxx_1 index.
		/// </summary>
		/// <param name="idCategory"></param>
		/// <param name="idResource"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows returned.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public ResourcePerCategory GetByIdCategoryIdResource(int idCategory, int idResource, int start, int pageLength, out int count)
		{
			return GetByIdCategoryIdResource(null, idCategory, idResource, start, pageLength, out count);
		}
			
		
			
		#endregion
	
		#region Helper Functions
		/// <summary>
		/// Fill a TList&lt;ResourcePerCategory&gt; With the Rows of a DataReader
		/// </summary>
		/// <remarks>By default will fill all rows Foreward Only from the IDataReader.</remarks>
		/// <param name="reader">The DataReader that gives us our Database Data.</param>
		/// <param name="rows">The collection that we will Add new Entities into.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A Collection filled with the data inside IDataReader.</returns>
		public static TList<ResourcePerCategory> Fill(IDataReader reader, TList<ResourcePerCategory> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If the reader holds no more than start rows, the collection comes back with
				// nothing added. Rows already in it are kept.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			
			// Callers that want every row pass int.MaxValue, so the loop in practice ends when the
			// reader runs out.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				string key = null;
				ResourcePerCategory c = null;
				
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is built from column ordinals 0 and 1, while the fields
					// below are read by column name. The query must therefore return idCategory
					// first and idResource second, or the key will not match the values. A NULL
					// column becomes 0 in the key. For example, idCategory 5 and idResource 12
					// give "ResourcePerCategory|5|12".
					key = new System.Text.StringBuilder("ResourcePerCategory")
					.Append("|").Append((reader.IsDBNull(0) ? (int)0 : (System.Int32)reader[0]).ToString())
					.Append("|").Append((reader.IsDBNull(1) ? (int)0 : (System.Int32)reader[1]).ToString()).ToString();
					// If an entity with this key is already tracked, that same instance is
					// returned, so one row maps to one object across loads. Otherwise the
					// configured factory creates a new instance, which is registered only when
					// tracking is enabled.
					c = EntityManager.LocateOrCreate<ResourcePerCategory>(
					key.ToString(), // EntityTrackingKey
					"ResourcePerCategory",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					// Without the entity factory every row gets a new instance and the key stays
					// null. The entity's EntityTrackingKey is then set to null as well.
					c = new ResourcePerCategory();
				}
				
				// Values are copied from the reader only when tracking is off, when the instance
				// is newly created (Added), or when the load policy allows it. PreserveChanges
				// overwrites only Unchanged instances. DiscardChanges also overwrites Changed
				// ones. A tracked instance in any other state, such as Deleted, keeps its
				// in-memory values but is still added to the result list below.
				if (!DataRepository.Provider.EnableEntityTracking ||
				c.EntityState == EntityState.Added || 
					(DataRepository.Provider.EnableEntityTracking && 
					((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged ||
					c.EntityState == EntityState.Changed)))))
				{

					// Events stay suppressed while the fields are set so that filling from the
					// database does not show up as user edits. They are switched back on only
					// after AcceptChanges.
					c.SuppressEntityEvents = true;
					c.IdCategory = (System.Int32)reader["idCategory"];
					// The original key is set to the value just read, so the entity still carries
					// its stored key if IdCategory is changed later.
					c.OriginalIdCategory = c.IdCategory;
					c.IdResource = (System.Int32)reader["idResource"];
					c.OriginalIdResource = c.IdResource;
					c.EntityTrackingKey = key;
					// After AcceptChanges the loaded entity counts as Unchanged. A later load
					// under PreserveChanges can then refresh it.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The instance is added even when the check above skipped refreshing it. The list
				// therefore reflects the tracked objects, not always the raw row values.
				rows.Add(c);
			} // while
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="ResourcePerCategory"/> object from the <see cref="IDataReader"/> object.
		/// </summary>
		/// <param name="reader">.NET Framework DataReader object.</param>
		public static void RefreshEntity(IDataReader reader, ResourcePerCategory entity)
		{
			// If the reader has no row, the entity is left exactly as it was and AcceptChanges is
			// not called.
			if (!reader.Read())
				return;

			entity.IdCategory = (System.Int32)reader["idCategory"];
			// Current and original key are both set from the same column, so after AcceptChanges
			// the entity has no pending key change.
			entity.OriginalIdCategory = (System.Int32)reader["idCategory"];
			entity.IdResource = (System.Int32)reader["idResource"];
			entity.OriginalIdResource = (System.Int32)reader["idResource"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="ResourcePerCategory"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">.NET Framework DataSet object.</param>
		public static void RefreshEntity(DataSet dataSet, ResourcePerCategory entity)
		{
			// Only the first row of the first table is used. An empty DataSet or table throws here
			// instead of returning quietly.
			DataRow row = dataSet.Tables[0].Rows[0];
			entity.IdCategory = (System.Int32)row["idCategory"];
			entity.OriginalIdCategory = (System.Int32)row["idCategory"];
			entity.IdResource = (System.Int32)row["idResource"];
			entity.OriginalIdResource = (System.Int32)row["idResource"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in the
		/// <see cref="ResourcePerCategory"/> object for all levels based on the
		/// <see cref="DeepLoadType"/>.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">A <see cref="ResourcePerCategory"/> object.</param>				
		/// <param name="deep">
		/// Boolean. <b>True</b> = still continue loading, <b>False</b> = no recursion deeper.
		/// </param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType"/> Enumeration to define load behaviour.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="Type"/> array of Entity Types to Exclude or Include, depending on the <c>DeepLoadType</c>
		/// </param>
		/// <param name="innerList">
		/// A collection of child types of type <circRef cref="DeepSession.InnerList"/>.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, ResourcePerCategory entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// Deep loading a null entity does nothing.
			if(entity == null)
				return;
	
			#region Category
			// Load Category
			
			if (CanDeepLoad(entity, "Category|IdCategorySource", deepLoadType, innerList) 
				&& entity.IdCategorySource == null)
			{
				// Category is looked up by one key item, its Id. The order of items must match the
				// key order EntityLocator expects for Category.
				object[] categoryKeyItems = new object[1];
				categoryKeyItems[0] = entity.IdCategory;
				// An instance already tracked in memory is reused, so the graph shares one
				// Category object and no query is made for it.
				Category trackedCategory = EntityManager.LocateEntity<Category>(EntityLocator.ConstructKeyFromPkItems(typeof(Category), categoryKeyItems), DataRepository.Provider.EnableEntityTracking);
				if (trackedCategory != null)
				{
					entity.IdCategorySource = trackedCategory;
				}
				else
				{
					// GetById can yield no Category for this id. In that case the source stays
					// null and the deeper load below is skipped.
					entity.IdCategorySource = DataRepository.CategoryProvider.GetById(transactionManager, entity.IdCategory);
				}
				
			
				// End Load Category
				
				if (deep && entity.IdCategorySource != null)
				{
					// SkipChildren is set while the Category graph is loaded and cleared again
					// afterwards. This keeps the state of innerList for the Resource branch and
					// for the caller.
					innerList.SkipChildren = true;
					DataRepository.CategoryProvider.DeepLoad(transactionManager, entity.IdCategorySource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region Resource
			// Load Resource
			
			if (CanDeepLoad(entity, "Resource|IdResourceSource", deepLoadType, innerList) 
				&& entity.IdResourceSource == null)
			{
				object[] resourceKeyItems = new object[1];
				resourceKeyItems[0] = entity.IdResource;
				// Resource is looked up the same way as Category: its single Id, tracked instance
				// first.
				Resource trackedResource = EntityManager.LocateEntity<Resource>(EntityLocator.ConstructKeyFromPkItems(typeof(Resource), resourceKeyItems), DataRepository.Provider.EnableEntityTracking);
				if (trackedResource != null)
				{
					entity.IdResourceSource = trackedResource;
				}
				else
				{
					// The Resource is read from the database only when no tracked instance exists.
					entity.IdResourceSource = DataRepository.ResourceProvider.GetById(transactionManager, entity.IdResource);
				}
				
			
				// End Load Resource
				
				if (deep && entity.IdResourceSource != null)
				{
					// SkipChildren is handled the same way as in the Category branch above.
					innerList.SkipChildren = true;
					DataRepository.ResourceProvider.DeepLoad(transactionManager, entity.IdResourceSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			// Load object using Dynamic Navigation
			Dictionary<string, KeyValuePair<Delegate, object>> methodCalls = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> kvp in methodCalls.Values)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value);
			}
			methodCalls = null;
		}
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="ResourcePerCategory"/> object and all under laying
		/// children of Type <c>ResourcePerCategory</c> based on
		/// the <see cref="DeepSaveType"/> using the provided <see cref="TransactionManager"/> object.
		/// This method needs to run inside a transaction. If a transaction is not
		/// provided then a transaction will be created.
		/// </summary>
		/// <remarks>
		/// The <c>transactionManager</c> parameter should contain a valid open 
		/// transaction where all operations should be performed. If the transaction
		/// object is null then a transaction will be created. After all deep operations
		/// are performed the transaction will be commited and closed.
		/// If the transaction is not null then the <c>DeepSave</c> primarly ignores the 
		/// Auto Commit flag of the <c>TransactionManager</c> object while performing all
		/// operations and only commits/aborts the transaction based on whether errors occured 
		/// or not.	When the errors occur the origin/creator of the <c>TransactionManager</c>
		/// object should take care of aborting or commiting the automatically created transaction.
		/// <br/>
		/// Use this method to perform a deep save operation to reflect all the changes
		/// made to the entity graph for all levels based on the
		/// <see cref="DeepSaveType"/>.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object to be used.</param>
		/// <param name="entity">A <see cref="ResourcePerCategory"/> object.</param>		
		/// <param name="deepSaveType">
		/// <see cref="DeepSaveType"/> Enumeration to define save behaviour.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="Type"/> array of Entity Types to Exclude or Include, depending on the <c>DeepLoadType</c>
		/// </param>
		/// <param name="innerList">
		/// A collection of child types of type <circRef cref="DeepSession.InnerList"/>.
		/// </param>
		internal override bool DeepSave(TransactionManager transactionManager, ResourcePerCategory entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// Parents are saved before this row so that their ids exist when they are copied into
			// its foreign keys. A row that is not deleted is saved before any child calls. A
			// deleted row is saved only after them. With a null entity nothing is saved and false
			// is returned.
			if (entity == null)
				return false;
			
			#region Category
			// The source property is saved only when the deep save type and the child type list
			// allow it. Otherwise IdCategory is left as it is, even if IdCategorySource is set.
			if (CanDeepSave(entity, "Category|IdCategorySource", deepSaveType, innerList)) 
			{

			if (entity.IdCategorySource != null)		
			{
				DataRepository.CategoryProvider.Save(transactionManager, entity.IdCategorySource);
				// The Id is read after Save so that a Category inserted just now supplies its new
				// id to this link row. Copying it before the save could leave a stale foreign key.
				entity.IdCategory = entity.IdCategorySource.Id;
			}
			}
			#endregion 
			
			#region Resource
			if (CanDeepSave(entity, "Resource|IdResourceSource", deepSaveType, innerList)) 
			{

			if (entity.IdResourceSource != null)		
			{
				DataRepository.ResourceProvider.Save(transactionManager, entity.IdResourceSource);
				// For the same reason as above, the Resource id is copied only after the Resource
				// has been saved.
				entity.IdResource = entity.IdResourceSource.Id;
			}
			}
			#endregion 
			
			// Save Root Entity through Provider
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);
			
			// Save object using Dynamic Navigation
			Dictionary<Delegate, object> callMethods = new Dictionary<Delegate, object>();
			foreach(KeyValuePair<Delegate, object> kvp in callMethods)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value);
			}

			// Save Root Entity through Provider, if not already saved in delete mode
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);
			callMethods = null;

			// The result is true for every non-null entity. The results of the Save calls above
			// are not checked.
			return true;
		
		}
		#endregion 
	} // end class
	
	#region ResourcePerCategoryChildEntityTypes

	/// <summary>
	///	Enumeration used to expose the different child entity types for child property loading using Deep Load.
	///	<seealso cref="ResourcePerCategoryProviderBaseCore.DeepLoad(TransactionManager, ResourcePerCategory, bool, DeepLoadType, Type[], DeepSession)"/>
	///	<seealso cref="DeepLoadType"/>
	/// </summary>
	public enum ResourcePerCategoryChildEntityTypes
	{
		///<summary>
		/// Composite Property for <c>Category</c> at IdCategorySource
		///</summary>
		[ChildEntityType(typeof(Category))]
		Category,
		
		///<summary>
		/// Composite Property for <c>Resource</c> at IdResourceSource
		///</summary>
		[ChildEntityType(typeof(Resource))]
		Resource,
		}
	
	#endregion ResourcePerCategoryChildEntityTypes
	
} // end namespace
