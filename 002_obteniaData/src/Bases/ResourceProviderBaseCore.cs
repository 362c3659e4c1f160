#region Using Directives
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace obtenia.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ResourceProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods based on the primary key and all unique indexes defined in the Data Source.
	///</summary>
	public abstract class ResourceProviderBaseCore : EntityProviderBase<obtenia.Entities.Resource, obtenia.Entities.ResourceKey>	
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceProviderBaseCore"/> class.
		/// </summary>
		protected ResourceProviderBaseCore()
		{
		}

		#endregion

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Resource_IdCategory index.
		/// </summary>
		/// <param name="idCategory">The category identifier.</param>
		/// <returns>Returns a typed collection of Resource objects.</returns>
		public TList<Resource> GetByIdCategoryFromResourcePerCategory(int idCategory)
		{
			int count = -1;
			// A start of 0 with a pageLength of int.MaxValue reads every row, and the total count
			// is discarded.
			return GetByIdCategoryFromResourcePerCategory(null, idCategory, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Resource_IdCategory index.
		/// </summary>
		/// <param name="idCategory">The category identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Returns a typed collection of Resource objects.</returns>
		public TList<Resource> GetByIdCategoryFromResourcePerCategory(int idCategory, int start, int pageLength)
		{
			int count = -1;
			return GetByIdCategoryFromResourcePerCategory(null, idCategory, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Resource_IdCategory index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="idCategory">The category identifier.</param>
		/// <returns>Returns a typed collection of Resource objects.</returns>
		public TList<Resource> GetByIdCategoryFromResourcePerCategory(TransactionManager transactionManager, int idCategory)
		{
			int count = -1;
			return GetByIdCategoryFromResourcePerCategory(transactionManager, idCategory, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Resource_IdCategory index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="idCategory">The category identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Returns a typed collection of Resource objects.</returns>
		public TList<Resource> GetByIdCategoryFromResourcePerCategory(TransactionManager transactionManager, int idCategory, int start, int pageLength)
		{
			int count = -1;
			return GetByIdCategoryFromResourcePerCategory(transactionManager, idCategory, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Resource_IdCategory index.
		/// </summary>
		/// <param name="idCategory">The category identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Resource objects.</returns>
		public TList<Resource> GetByIdCategoryFromResourcePerCategory(int idCategory, int start, int pageLength, out int count)
		{
			return GetByIdCategoryFromResourcePerCategory(null, idCategory, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_Resource_IdCategory index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="idCategory">The category identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Resource objects.</returns>
		public abstract TList<Resource> GetByIdCategoryFromResourcePerCategory(TransactionManager transactionManager, int idCategory, int start, int pageLength, out int count);

		#endregion
		
		#region Delete Methods

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, obtenia.Entities.ResourceKey key)
		{
			// A key-based delete uses only key.Id, because the key has that single column.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="id">Identity. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(
			int id)
		{
			return Delete(null, id);
		}
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="id">Identity. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int id);
		
		#endregion Delete Methods
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ResourceType Resourcetype foreign key.
		/// </summary>
		/// <param name="resourceType">The resource type identifier.</param>
		/// <returns>Returns a typed collection of ResourceCollection objects.</returns>
		public TList<Resource> GetByResourceType(int resourceType)
		{
			int count = -1;
			// A start of 0 with a pageLength of int.MaxValue reads every row, and the total count
			// is discarded.
			return GetByResourceType(resourceType, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ResourceType Resourcetype foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="resourceType">The resource type identifier.</param>
		/// <returns>Returns a typed collection of ResourceCollection objects.</returns>
		public TList<Resource> GetByResourceType(TransactionManager transactionManager, int resourceType)
		{
				  int count = -1;
			return GetByResourceType(transactionManager, resourceType, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ResourceType Resourcetype foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="resourceType">The resource type identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Returns a typed collection of ResourceCollection objects.</returns>
		public TList<Resource> GetByResourceType(TransactionManager transactionManager, int resourceType, int start, int pageLength)
		{
			int count = -1;
			return GetByResourceType(transactionManager, resourceType, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ResourceType Resourcetype foreign key.
		/// </summary>
		/// <param name="resourceType">The resource type identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Returns a typed collection of Resource objects.</returns>
		public TList<Resource> GetByResourceType(int resourceType, int start, int pageLength)
		{
			int count = -1;
			return GetByResourceType(null, resourceType, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ResourceType Resourcetype foreign key.
		/// </summary>
		/// <param name="resourceType">The resource type identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ResourceCollection objects.</returns>
		public TList<Resource> GetByResourceType(int resourceType, int start, int pageLength, out int count)
		{
			return GetByResourceType(null, resourceType, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ResourceType Resourcetype foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="resourceType">The resource type identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Resource objects.</returns>
		public abstract TList<Resource> GetByResourceType(TransactionManager transactionManager, int resourceType, int start, int pageLength, out int count);
		
		#endregion
		
		#region Get By Primary Key Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Returns an instance of the Entity class.</returns>
		public override obtenia.Entities.Resource Get(TransactionManager transactionManager, obtenia.Entities.ResourceKey key, int start, int pageLength)
		{
			// The key is reduced to its Id, and the paging values are passed through unchanged.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id">Identity. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Resource GetById(int id)
		{
			int count = -1;
			// A start of 0 with a pageLength of int.MaxValue reads every row, and the total count
			// is discarded.
			return GetById(null, id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id">Identity. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Returns an instance of the Entity class.</returns>
		public Resource GetById(int id, int start, int pageLength)
		{
			int count =  -1;
			return GetById(null, id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <remarks>
		/// This variation of the method has the TransactionManager as the first parameter instead of the tail.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="id">Identity. Primary Key.</param>
		/// <returns>Returns an instance of the entity class.</returns>
		public Resource GetById(TransactionManager transactionManager, int id)
		{
			int count = -1;
			return GetById(transactionManager, id, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="id">Identity. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Returns an instance of the Entity class.</returns>
		public Resource GetById(TransactionManager transactionManager, int id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id">Identity. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Resource GetById(int id, int start, int pageLength, out int count)
		{
			return GetById(null, id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object.</param>
		/// <param name="id">Identity. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Resource GetById(TransactionManager transactionManager, int id, int start, int pageLength, out int count);
		
		#endregion Get By Primary Key Functions
		
		#region Fill Collection
		
		/// <summary>
		/// Fills a TList&lt;Resource&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> instance to read from.</param>
		/// <param name="rows">Collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>Returns the filled collection.</returns>
		public static TList<Resource> Fill(IDataReader reader, TList<Resource> rows, int start, int pageLength)
		{
			// skip the unwanted rows
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			
			for (int i = 0; i < pageLength; i++)
			{
				// A page shorter than pageLength ends here, and with pageLength 0 no row is read.
				if (!reader.Read())
					break; // we are done
				
				// This stays null when UseEntityFactory is false, so in that case
				// EntityTrackingKey is set to null below.
				string key = null;
				
				Resource c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key reads the id by ordinal 0, while the fields below read it
					// by name, so the id column must come first or the key will not match the
					// entity. A null id gives "Resource|0", and an id of 42 gives "Resource|42".
					key = new System.Text.StringBuilder("Resource")
					.Append("|").Append((reader.IsDBNull(0))?(int)0:(System.Int32)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<Resource>(
					key.ToString(), // EntityTrackingKey
					"Resource",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity instance
					DataRepository.Provider.EnableEntityTracking); // Track this instance, must be true for Lazy Loads and Change Tracking to work
				}
				else
				 c = new Resource();
				
				// An existing tracked instance is overwritten only when tracking is off, when it
				// is still Added, when PreserveChanges meets an Unchanged instance, or when
				// DiscardChanges meets an Unchanged or Changed one. In any other case, such as
				// PreserveChanges with a Changed instance, the local edits are kept and the
				// instance is still added to rows as it is.
				if (!DataRepository.Provider.EnableEntityTracking ||
				c.EntityState == EntityState.Added ||
				(DataRepository.Provider.EnableEntityTracking &&
				 ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
				 (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))))
				{
					// Events are suppressed while the columns are copied, and AcceptChanges then
					// marks the instance Unchanged, so the loaded values do not count as user
					// edits.
					c.SuppressEntityEvents = true;
					// The id, uri and resourceType columns must be non-null, because a DBNull
					// value fails these casts.
					c.Id = (System.Int32)reader["id"];
					// OriginalId records the key as read, so that a later update can find the row
					// even if Id is changed.
					c.OriginalId = c.Id;
					c.Uri = (System.String)reader["uri"];
					c.ResourceType = (System.Int32)reader["resourceType"];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			
			return rows;
		}
		
		#endregion 
		
		#region Refill Entity 
		/// <summary>
		/// Refreshes the <see cref="Resource"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <remarks>
		/// This overload is used by an LoadAll, loading from Store Procedures.
		/// </remarks>
		/// <param name="reader">The <see cref="IDataReader"/> instance to set properties on the <see cref="Resource"/> object.</param>
		/// <param name="entity">The <see cref="Resource"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Resource entity)
		{
			// Only the first row is read. If the reader is empty, the entity is left unchanged.
			if (reader.Read())
			{
				entity.Id = (System.Int32)reader["id"];
				entity.OriginalId = (System.Int32)reader["id"];
				entity.Uri = (System.String)reader["uri"];
				entity.ResourceType = (System.Int32)reader["resourceType"];
				// AcceptChanges leaves the refreshed entity Unchanged with no pending edits.
				entity.AcceptChanges();
			}
		}
		
		/// <summary>
		/// Refreshes the <see cref="Resource"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to set properties on the <see cref="Resource"/> object.</param>
		/// <param name="entity">The <see cref="Resource"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Resource entity)
		{
			// The data set must hold at least one table with one row, otherwise the indexing
			// throws. Any further rows are ignored.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)dataRow["id"];
			entity.OriginalId = (System.Int32)dataRow["id"];
			entity.Uri = (System.String)dataRow["uri"];
			entity.ResourceType = (System.Int32)dataRow["resourceType"];
			entity.AcceptChanges();
		}
		#endregion Refill Entity
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Property collections and recursively deep load plus the current object dependencies. 
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Resource object.</param>
		/// <param name="deep">Retrieve child object?</param>
		/// <param name="deepLoadType">Type of DeepLoad</param>
		/// <param name="childTypes">System.Type Array to Property types to include in the load.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance that holds objects need to fill inner member property of N Level deep filling object.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Resource entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so callers may pass the result of a lookup that found
			// nothing.
			if (entity == null)
				 return;
			
			#region ResourceTypeSource	- Composite Property for ResourceType_Resourcetype_FK
			// The type is resolved only when the source is still null, so a type that is already
			// attached is never replaced.
			if (CanDeepLoad(entity, "ResourceType|ResourceTypeSource", deepLoadType, innerList) 
				 && entity.ResourceTypeSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ResourceType;
				// The entity cache is checked first with a key built from the foreign key, and the
				// database is queried only on a miss.
				ResourceType tmpEntity = EntityManager.LocateEntity<ResourceType>(EntityLocator.ConstructKeyFromPkItems(typeof(ResourceType), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.ResourceTypeSource = tmpEntity;
				}
				else
				{			
					entity.ResourceTypeSource = DataRepository.ResourceTypeProvider.GetById(transactionManager, entity.ResourceType);
				}
				
				if (deep && entity.ResourceTypeSource != null)
				{
					// SkipChildren is set only for the nested call, so the type's own child
					// collections are not loaded from here. It is reset afterwards for the
					// collections below.
					innerList.SkipChildren = true;
					DataRepository.ResourceTypeProvider.DeepLoad(transactionManager, entity.ResourceTypeSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 

			// Load Single LoadHandle based on property selection
			var loadRelationHandler = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<System.Delegate, object>>();
			
			#region List<ResourcePerCategory> - OneToMany
			if (CanDeepLoad(entity, "List<ResourcePerCategory>|ResourcePerCategoryCollection", deepLoadType, innerList))
			{
				// Both collections are assigned before any nested deep load runs, because the
				// delegates are queued and fired together at the end.
				entity.ResourcePerCategoryCollection = DataRepository.ResourcePerCategoryProvider.GetByIdResource(transactionManager, entity.Id);

				// A nested deep load is queued only when link rows were found, so an empty
				// collection costs no further call.
				if (deep && entity.ResourcePerCategoryCollection.Count > 0)
				{
					// Fire DeepLoad Delegate
					loadRelationHandler.Add("ResourcePerCategoryCollection", new System.Collections.Generic.KeyValuePair<System.Delegate, object>(new DeepLoadHandle<ResourcePerCategory>(DataRepository.ResourcePerCategoryProvider.DeepLoad) , new object[] { transactionManager, entity.ResourcePerCategoryCollection, deep, deepLoadType, childTypes, innerList }));
				}
				
			}
			#endregion
			
			#region List<Category> - ManyToMany
			if (CanDeepLoad(entity, "List<Category>|CategoryCollection_From_ResourcePerCategory", deepLoadType, innerList))
			{
				entity.CategoryCollection_From_ResourcePerCategory = DataRepository.CategoryProvider.GetByIdResourceFromResourcePerCategory(transactionManager, entity.Id);
				
				if (deep && entity.CategoryCollection_From_ResourcePerCategory != null)
				{
					//Fire DeepLoad Delegate
					loadRelationHandler.Add("CategoryCollection_From_ResourcePerCategory", new System.Collections.Generic.KeyValuePair<System.Delegate, object>(new DeepLoadHandle<Category>(DataRepository.CategoryProvider.DeepLoad) , new object[] { transactionManager, entity.CategoryCollection_From_ResourcePerCategory, deep, deepLoadType, childTypes, innerList }));
				}
			}
			#endregion
	
			foreach (var loadItem in loadRelationHandler.Values)
			{
				// Fire All Delegate
				loadItem.Key.DynamicInvoke((object[]) loadItem.Value);
			}
			loadRelationHandler = null;
		}
		#endregion 
		
		#region DeepSave

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to save the child Property collections and recursively deep save plus the current object dependencies. 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Resource object.</param>
		/// <param name="deepSaveType">Type of deep save method to use.</param>
		/// <param name="childTypes">System.Type Array to include in Deep Save.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance that holds objects need to Deep Save.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Resource entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{		
			// A null entity returns false without saving anything. Every other path returns true.
			if (entity == null)
			{
				return false;
			}			
			#region ResourceTypeSource	- Composite Property for ResourceType_Resourcetype_FK
			if (CanDeepSave(entity, "ResourceType|ResourceTypeSource", deepSaveType, innerList) 
				&& entity.ResourceTypeSource != null)
			{
				// The parent type is saved first, and its Id is then copied into the foreign key,
				// so the root save below writes the current type id.
				DataRepository.ResourceTypeProvider.Save(transactionManager, entity.ResourceTypeSource);
				entity.ResourceType = entity.ResourceTypeSource.Id;
			}
			#endregion 

			#region Save Entity
			
			// Save Root 
			if (!entity.IsDeleted)
			{
				// A root that is not deleted is saved before its children, so the link rows below
				// can take entity.Id as it stands after this save.
				this.Save(transactionManager, entity);
			}
			#endregion

			var saveRelationHandler = new System.Collections.Generic.Dictionary<System.Delegate, object>();
			
			#region CategoryCollection_From_ResourcePerCategory - ManyToManyListCategory
			// Deep Save ManyToMany<Category>
			if (CanDeepSave(entity.CategoryCollection_From_ResourcePerCategory, "List<Category>|CategoryCollection_From_ResourcePerCategory", deepSaveType, innerList))
			{					
				// The collection is also saved when it is empty but has DeletedItems, so that
				// removals still reach the store.
				if (entity.CategoryCollection_From_ResourcePerCategory.Count > 0 || entity.CategoryCollection_From_ResourcePerCategory.DeletedItems.Count > 0)
				{
					// Categories are saved before the loop below copies IdCategorySource.Id into
					// the link rows, so each link row takes the id the category holds after its
					// own save.
					DataRepository.CategoryProvider.Save(transactionManager, entity.CategoryCollection_From_ResourcePerCategory);
					
					// Fire Save Delegate
					saveRelationHandler.Add(new DeepSaveHandle<Category>(DataRepository.CategoryProvider.DeepSave),
						new object[] { transactionManager, entity.CategoryCollection_From_ResourcePerCategory, deepSaveType, childTypes, innerList });
				}
			}
			#endregion
		
			#region ResourcePerCategoryCollection
			// Deep Save ResourcePerCategoryCollection<ResourcePerCategory>
			if (CanDeepSave(entity.ResourcePerCategoryCollection, "List<ResourcePerCategory>|ResourcePerCategoryCollection", deepSaveType, innerList))
			{
					foreach(ResourcePerCategory item in entity.ResourcePerCategoryCollection)
					{
						if (item.IdResourceSource != null)
						{
							item.IdResource = item.IdResourceSource.Id;
						}
						else
						{
							 // If a link row has no resource source, it falls back to the root's
							 // Id, which binds rows added only to this collection to this
							 // resource.
							 item.IdResource = entity.Id;
						}

						// IdCategory is overwritten only when a category source is attached.
						// Otherwise the id already set on the link row is kept.
						if (item.IdCategorySource != null)
						{
							item.IdCategory = item.IdCategorySource.Id;
						}

						if (item.IdResourceSource != null)
						{
							item.IdResource = item.IdResourceSource.Id;
						}
					}

					// The collection is saved when it holds items or DeletedItems, so a collection
					// whose items were all removed still deletes their rows.
					if (entity.ResourcePerCategoryCollection.Count > 0 || entity.ResourcePerCategoryCollection.DeletedItems.Count > 0)
					{
						DataRepository.ResourcePerCategoryProvider.Save(transactionManager, entity.ResourcePerCategoryCollection);
						
						// Fire Save Delegate
						saveRelationHandler.Add(new DeepSaveHandle<ResourcePerCategory>(DataRepository.ResourcePerCategoryProvider.DeepSave),
							new object[] { transactionManager, entity.ResourcePerCategoryCollection, deepSaveType, childTypes, innerList });
					}
			}
			#endregion
			
	
			foreach (var saveItem in saveRelationHandler)
			{
				// Fire All Save Delegate
				saveItem.Key.DynamicInvoke((object[]) saveItem.Value);
			}
			
			
			#region Save Entity
		
			// Save Root 
			if (entity.IsDeleted)
			{
				// A deleted root is saved only here, after the category and link-row saves, so
				// that dependent rows are handled before the Resource row itself goes.
				this.Save(transactionManager, entity);
			}
			#endregion
			
			saveRelationHandler = null;

			return true;
		}
		#endregion 
	}
} // end namespace
