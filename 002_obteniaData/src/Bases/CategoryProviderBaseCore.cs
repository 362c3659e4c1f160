#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;

using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;
#endregion

namespace obtenia.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="CategoryProviderBase"/> implementation.
	/// It exposes methods to retrieve items by all available unique and foreign key 
	/// combinations. 
	/// </summary>
	public abstract class CategoryProviderBaseCore : EntityProviderBase<obtenia.Entities.Category, obtenia.Entities.CategoryKey>
	{


		#region Get Methods
		
		///<summary>
		///	Gets Category objects linked to a resource through the ResourcePerCategory table.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idResource">The resource identifier to search by.</param>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public abstract TList<Category> GetByIdResourceFromResourcePerCategory(TransactionManager transactionManager, int idResource, int start, int pageLength, out int count);

		///<summary>
		///	Gets Category objects linked to a resource through the ResourcePerCategory table.
		///</summary>
		/// <param name="idResource">The resource identifier to search by.</param>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdResourceFromResourcePerCategory(int idResource)
		{
			int count = -1;
			// Passing int.MaxValue as the page length with start 0 returns every matching row. The
			// count out value is discarded.
			return GetByIdResourceFromResourcePerCategory((TransactionManager)null, idResource, 0, int.MaxValue, out count);
		}

		///<summary>
		///	Gets Category objects linked to a resource through the ResourcePerCategory table.
		///</summary>
		/// <param name="idResource">The resource identifier to search by.</param>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdResourceFromResourcePerCategory(int idResource, int start, int pageLength)
		{
			int count = -1;
			return GetByIdResourceFromResourcePerCategory((TransactionManager)null, idResource, start, pageLength, out count);
		}

		///<summary>
		///	Gets Category objects linked to a resource through the ResourcePerCategory table.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idResource">The resource identifier to search by.</param>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdResourceFromResourcePerCategory(TransactionManager transactionManager, int idResource)
		{
			int count = -1;
			return GetByIdResourceFromResourcePerCategory(transactionManager, idResource, 0, int.MaxValue, out count);
		}

		///<summary>
		///	Gets Category objects linked to a resource through the ResourcePerCategory table.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="idResource">The resource identifier to search by.</param>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdResourceFromResourcePerCategory(TransactionManager transactionManager, int idResource, int start, int pageLength)
		{
			int count = -1;
			return GetByIdResourceFromResourcePerCategory(transactionManager, idResource, start, pageLength, out count);
		}

		///<summary>
		///	Gets Category objects linked to a resource through the ResourcePerCategory table.
		///</summary>
		/// <param name="idResource">The resource identifier to search by.</param>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdResourceFromResourcePerCategory(int idResource, int start, int pageLength, out int count)
		{
			return GetByIdResourceFromResourcePerCategory((TransactionManager)null, idResource, start, pageLength, out count);
		}

		#endregion

		#region Delete Methods

		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public override bool Delete(TransactionManager transactionManager, obtenia.Entities.CategoryKey key)
		{
			// Composite-key calls are reduced to the single Id column.
			return Delete(transactionManager, key.Id);
		}

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="id">Unique identifier for the row to be deleted.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(int id)
		{
			return Delete((TransactionManager)null, id);
		}

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">Unique identifier for the row to be deleted.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int id);
		
		
		#endregion Delete Methods
		

		#region GetByParentId

		/// <summary> 
		///		Gets Category objects from the datasource by ParentId column.    
		///</summary>
		/// <remarks>Gets rows from the datasource based on the FK_Category database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByParentId(System.Nullable<System.Int32> parentId)
		{
			int count = -1;
			return GetByParentId(parentId, 0, int.MaxValue, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by ParentId column.    
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Gets rows from the datasource based on the FK_Category database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByParentId(TransactionManager transactionManager, System.Nullable<System.Int32> parentId)
		{
			int count = -1;
			return GetByParentId(transactionManager, parentId, 0, int.MaxValue, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by ParentId column.    
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Gets rows from the datasource based on the FK_Category database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByParentId(TransactionManager transactionManager, System.Nullable<System.Int32> parentId, int start, int pageLength)
		{
			int count = -1;
			return GetByParentId(transactionManager, parentId, start, pageLength, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by ParentId column.    
		///</summary>
		/// <remarks>Gets rows from the datasource based on the FK_Category database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByParentId(System.Nullable<System.Int32> parentId, int start, int pageLength)
		{
			int count = -1;
			return GetByParentId((TransactionManager)null, parentId, start, pageLength, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by ParentId column.    
		///</summary>
		/// <remarks>Gets rows from the datasource based on the FK_Category database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByParentId(System.Nullable<System.Int32> parentId, int start, int pageLength, out int count)
		{
			return GetByParentId((TransactionManager)null, parentId, start, pageLength, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by ParentId column.    
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Gets rows from the datasource based on the FK_Category database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public abstract TList<Category> GetByParentId(TransactionManager transactionManager, System.Nullable<System.Int32> parentId, int start, int pageLength, out int count);
			
		#endregion GetByParentId

		#region GetByIdLabel

		/// <summary> 
		///		Gets Category objects from the datasource by IdLabel column.    
		///</summary>
		/// <remarks>Gets rows from the datasource based on the FK_Category_LocalizedName database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdLabel(int idLabel)
		{
			int count = -1;
			return GetByIdLabel(idLabel, 0, int.MaxValue, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by IdLabel column.    
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Gets rows from the datasource based on the FK_Category_LocalizedName database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdLabel(TransactionManager transactionManager, int idLabel)
		{
			int count = -1;
			return GetByIdLabel(transactionManager, idLabel, 0, int.MaxValue, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by IdLabel column.    
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Gets rows from the datasource based on the FK_Category_LocalizedName database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdLabel(TransactionManager transactionManager, int idLabel, int start, int pageLength)
		{
			int count = -1;
			return GetByIdLabel(transactionManager, idLabel, start, pageLength, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by IdLabel column.    
		///</summary>
		/// <remarks>Gets rows from the datasource based on the FK_Category_LocalizedName database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdLabel(int idLabel, int start, int pageLength)
		{
			int count = -1;
			return GetByIdLabel((TransactionManager)null, idLabel, start, pageLength, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by IdLabel column.    
		///</summary>
		/// <remarks>Gets rows from the datasource based on the FK_Category_LocalizedName database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		public TList<Category> GetByIdLabel(int idLabel, int start, int pageLength, out int count)
		{
			return GetByIdLabel((TransactionManager)null, idLabel, start, pageLength, out count);
		}

		/// <summary> 
		///		Gets Category objects from the datasource by IdLabel column.    
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Gets rows from the datasource based on the FK_Category_LocalizedName database relationship.</remarks>
		/// <returns>A <see cref="TList&lt;Category&gt;"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public abstract TList<Category> GetByIdLabel(TransactionManager transactionManager, int idLabel, int start, int pageLength, out int count);
			
		#endregion GetByIdLabel

		#region Find Methods
		
		#region GetById
		
		///<summary> 
		///	Gets a record from the obtenia database by its unique identifier.
		///	The id
		///</summary>
		/// <returns>Returns a Category object.</returns>
		public override obtenia.Entities.Category Get(TransactionManager transactionManager, obtenia.Entities.CategoryKey key, int start, int pageLength)
		{
			// The key holds only Id, so Get is delegated to GetById.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
			
		/// <summary>
		///	Gets a record from the obtenia database by its unique identifier.
		///	Please note that a <see cref="DataSetException"/> is thrown when it fails to get a record.
		///</summary>
		///		<param name="id">The unique identifier to search by.</param>
		/// <returns>Returns a single <see cref="Category"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public obtenia.Entities.Category GetById(int id)
		{
			int count = -1;
			return GetById((TransactionManager)null, id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a record from the obtenia database by its unique identifier.
		///</summary>
		///		<param name="id">The unique identifier to search by.</param>
		/// <returns>Returns a single <see cref="Category"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public obtenia.Entities.Category GetById(int id, int start, int pageLength)
		{
			int count = -1;
			return GetById((TransactionManager)null, id, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a record from the obtenia database by its unique identifier.
		///	Please note that a <see cref="DataSetException"/> is thrown when it fails to get a record.
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///		<param name="id">The unique identifier to search by.</param>
		/// <returns>Returns a single <see cref="Category"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public obtenia.Entities.Category GetById(TransactionManager transactionManager, int id)
		{
			int count = -1;
			return GetById(transactionManager, id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a record from the obtenia database by its unique identifier.
		///	Please note that a <see cref="DataSetException"/> is thrown when it fails to get a record.
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///		<param name="id">The unique identifier to search by.</param>
		/// <returns>Returns a single <see cref="Category"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public obtenia.Entities.Category GetById(TransactionManager transactionManager, int id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, id, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a record from the obtenia database by its unique identifier.
		///</summary>
		///		<param name="id">The unique identifier to search by.</param>
		/// <returns>Returns a single <see cref="Category"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public obtenia.Entities.Category GetById(int id, int start, int pageLength, out int count)
		{
			return GetById((TransactionManager)null, id, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a record from the obtenia database by its unique identifier.
		///	Please note that a <see cref="DataSetException"/> is thrown when it fails to get a record.
		///</summary>
		///		<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///		<param name="id">The unique identifier to search by.</param>
		/// <returns>Returns a single <see cref="Category"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">The database exception.</exception>
		public abstract obtenia.Entities.Category GetById(TransactionManager transactionManager, int id, int start, int pageLength, out int count);

		
		
		#endregion GetById

		#endregion
		
		#region Fill

		/// <summary>
		///	Fill a TList&lt;Category&gt; From a DataReader (that due to data conditions can't deep load) foreign keys
		///</summary>
		///<remarks>
		/// This function shouldn't be needed in the Generated layer as you should create
		/// nested Stored Procedures. This should be only used in cases when it is not possible
		/// to do all the nested scenario all at once.
		///</remarks>
		/// <returns>Returns a typed collection of Category objects.</returns>
		public static TList<Category> Fill(IDataReader reader, TList<Category> rows, int start, int pageLength)
		{
            // advance to the starting row
            for (int i = 0; i < start; i ++)
                if (!reader.Read()) return rows; // not enough rows, just return

            // At most pageLength rows are read after skipping start rows. With start 20 and
            // pageLength 10, rows 21 to 30 are returned, or fewer if the reader runs out first.
            for (int i = 0; i < pageLength; i++)
            {
                if (!reader.Read()) break; // we are done
                string key = null;

			    Category c = null;
			    if (DataRepository.Provider.UseEntityFactory)
			    {
				    // The tracking key is "Category|" plus the first column's value, with a NULL
				    // first column read as 0. For example, a row whose first column holds 42 gives
				    // "Category|42". The key is built only when the entity factory is used;
				    // otherwise it stays null.
				    key = new System.Text.StringBuilder("Category")
					    .Append("|").Append((reader.IsDBNull(0))?(int)0:(int)reader[0])
					    .ToString();
				    // With entity tracking enabled, this may return an instance already in memory,
				    // so the same row read twice yields the same object.
				    c = EntityManager.LocateOrCreate<Category>(
				    key.ToString(), //EntityTrackingKey
				    "Category",  //Creational Type
				    DataRepository.Provider.EntityCreationalFactoryType,  //Factory used to create entity
				    DataRepository.Provider.EnableEntityTracking); //Track this entity?
			    }
			    else
				    c = new Category();
			
			
                // The entity is filled only when tracking is off, it is newly added, or the load
                // policy allows overwriting its state: PreserveChanges overwrites only Unchanged
                // entities, DiscardChanges also overwrites Changed ones. A tracked entity in any
                // other state keeps its in-memory values but is still added to the result list.
                if (!DataRepository.Provider.EnableEntityTracking ||
                    c.EntityState == EntityState.Added ||
                    (DataRepository.Provider.EnableEntityTracking && (
                            (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
                            (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
                        )
                    )
                ) // Only fill entity if not tracking or is new or is tracked and PreverseChanges & is Unchanged or DiscardChanges & is Unchanged or is Dirty
                {
                    // Events are suppressed while the columns are copied so that the property
                    // setters raise no change notifications. AcceptChanges then marks the entity
                    // as unchanged.
                    c.SuppressEntityEvents = true;
			        c.Id = (int)reader["id"];
			        // OriginalId records the key as read, so a later update can still find the row
			        // after Id is edited.
			        c.OriginalId = c.Id;
			        c.IdLabel = (int)reader["idLabel"];
			        // A NULL parentId maps to a null ParentId, which marks a category with no
			        // parent. The cast would throw on DBNull, so the check is needed.
			        c.ParentId = (reader.IsDBNull(reader.GetOrdinal("parentId")))?null:(System.Nullable<System.Int32>)reader["parentId"];
                    c.EntityTrackingKey = key;
                    c.AcceptChanges();
                    c.SuppressEntityEvents = false;
                }
                // Rows are appended to the caller's list, so a list that already holds items keeps
                // them ahead of the new page.
                rows.Add(c);
            }
            return rows;
		}
				
		#endregion

		#region RefreshEntity

		/// <summary>
		///	Refreshes the <see cref="Category"/> object from the given datasource.
		///</summary>
		///<param name="reader">A <see cref="IDataReader"/> object.</param>
		///<param name="entity"><see cref="Category"/> object.</param>
		public static void RefreshEntity(IDataReader reader, Category entity)
		{
			// An empty reader leaves the entity untouched, with no error.
			if(!reader.Read()) return;

			entity.Id = (int)reader["id"];
			entity.OriginalId = (int)reader["id"];
			entity.IdLabel = (int)reader["idLabel"];
			entity.ParentId = (reader.IsDBNull(reader.GetOrdinal("parentId")))?null:(System.Nullable<System.Int32>)reader["parentId"];
			entity.AcceptChanges();
		}
		
 
		///<summary>
		///	Refreshes the <see cref="Category"/> object from the given dataset.
		///</summary>
		///<param name="dataSet">A <see cref="DataSet"/> object.</param>
		///<param name="entity"><see cref="Category"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Category entity)
		{
			// Only the first row of the first table is used. An empty table throws here, unlike
			// the reader overload, which returns quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
				
			entity.Id = (int)dataRow["id"];
			entity.OriginalId = (int)dataRow["id"];
			entity.IdLabel = (int)dataRow["idLabel"];
			entity.ParentId = (Convert.IsDBNull(dataRow["parentId"]))?null:(System.Nullable<System.Int32>)dataRow["parentId"];
			entity.AcceptChanges();
		}


		#endregion RefreshEntity

        #region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child <c>Category</c> object within the 
		/// entity. However, you should avoid using this many times in a loop because
		/// it causes a db trip for each call.
		/// A better design pattern is to use the DeepLoad() on a collection of entities.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Category"/> object.</param>
		/// <param name="deep">Boolean. True if you want to perform a deep load otherwise False.</param>
		/// <param name="deepLoadType">
		/// Type <see cref="DeepLoadType"/>. By default the DeepLoad method includes all child collection types,
		/// and excludes all parent's properties. 
		/// The deepLoadType paramater override this behavior by including all or excluding specific object types 
		/// to be added as part of the DeepLoad.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array. Type Array of Types to Include/Exclude when doing a deep load or save. only used for DeepLoadType.IncludeChildren and 
		/// DeepLoadType.ExcludeChildren
		/// </param>
		/// <param name="innerList">
		/// A <see cref="DeepSession"/> object. A collection of all business objects that have already been loaded in
		/// the entire chain of the DeepLoad operation, used to prevent infinite loops when DeepLoading self 
		/// referential objects.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, Category entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so callers need not check for null before deep loading.
			if(entity == null)
			{
				return;
			}
			#region ParentIdSource	QKey
            if (CanDeepLoad(entity, "Category|ParentIdSource", deepLoadType, innerList) 
                && entity.ParentIdSource == null)
		    {
			    object[] pkItems = new object[1];
			    // A null ParentId is looked up as id 0. A category with no parent therefore
			    // resolves its parent through key 0.
			    pkItems[0] = entity.ParentId ?? default(System.Int32);
			    Category tmpEntity = EntityManager.LocateEntity<Category>(EntityLocator.ConstructKeyFromPkItems(typeof(Category), pkItems), DataRepository.Provider.EnableEntityTracking);
			    
				if(tmpEntity != null)
				{
                    // Set the known source.
                    entity.ParentIdSource = tmpEntity;
                    //NOTE : No need to set bool flag indicating whether deep loaded or not
                    // on EntityBase as entity was instantiated from EntityManager.
				}
				else
				{
                    // On a cache miss, the parent is fetched from the database with the same
                    // transaction.
                    entity.ParentIdSource = DataRepository.CategoryProvider.GetById(transactionManager, entity.ParentId ?? default(System.Int32));
				}
				
				#region Deep load child property Category.ParentIdSource

				if(deep && entity.ParentIdSource != null)
				{
					// SkipChildren is set while the parent is deep loaded so that loading goes
					// upward only. Without it, the parent would load its own child collections,
					// which include this entity. It is reset afterwards so the collections below
					// are still loaded for this entity.
					innerList.SkipChildren = true;
                    // Execute DeepLoad method
					DataRepository.CategoryProvider.DeepLoad(
						transactionManager, 
						entity.ParentIdSource, 
						deep, 
						deepLoadType, 
						childTypes, 
						innerList
					);
					innerList.SkipChildren = false;
				}
				#endregion Deep load child property Category.ParentIdSource
		    }
			#endregion
			
			#region IdLabelSource	QKey
            if (CanDeepLoad(entity, "LocalizedName|IdLabelSource", deepLoadType, innerList) 
                && entity.IdLabelSource == null)
		    {
			    object[] pkItems = new object[1];
			    pkItems[0] = entity.IdLabel;
			    LocalizedName tmpEntity = EntityManager.LocateEntity<LocalizedName>(EntityLocator.ConstructKeyFromPkItems(typeof(LocalizedName), pkItems), DataRepository.Provider.EnableEntityTracking);
			    
				if(tmpEntity != null)
				{
                    // Set the known source.
                    entity.IdLabelSource = tmpEntity;
                    //NOTE : No need to set bool flag indicating whether deep loaded or not
                    // on EntityBase as entity was instantiated from EntityManager.
				}
				else
				{
				    entity.IdLabelSource = DataRepository.LocalizedNameProvider.GetById(transactionManager, entity.IdLabel);
				}
				
				#region Deep load child property Category.IdLabelSource

				if(deep && entity.IdLabelSource != null)
				{
					// Same as for the parent: the label is loaded without its child collections,
					// and the flag is restored afterwards.
					innerList.SkipChildren = true;
                    // Execute DeepLoad method
					DataRepository.LocalizedNameProvider.DeepLoad(
						transactionManager, 
						entity.IdLabelSource, 
						deep, 
						deepLoadType, 
						childTypes, 
						innerList
					);
					innerList.SkipChildren = false;
				}
				#endregion Deep load child property Category.IdLabelSource
		    }
			#endregion
			
			// Deep load child collections  - PerformDeepLoad type 1,2,3
            Dictionary<string, KeyValuePair<Delegate, Object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();

						
			#region CategoryCollection
            // Subcategories are the categories whose ParentId equals this entity's Id.
            if (CanDeepLoad(entity, "List<Category>|CategoryCollection", deepLoadType, innerList)) 
            {
				entity.CategoryCollection = DataRepository.CategoryProvider.GetByParentId(transactionManager, entity.Id);

				// Deep loads of child collections are queued rather than run at once, so that all
				// direct collections are fetched before any recursion starts.
				if (deep && entity.CategoryCollection.Count > 0)
				{
					deepHandles.Add("CategoryCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<Category>) DataRepository.CategoryProvider.DeepLoad,
					new object[] { transactionManager, entity.CategoryCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
		
			#region ResourcePerCategoryCollection
            if (CanDeepLoad(entity, "List<ResourcePerCategory>|ResourcePerCategoryCollection", deepLoadType, innerList)) 
            {
				entity.ResourcePerCategoryCollection = DataRepository.ResourcePerCategoryProvider.GetByIdCategory(transactionManager, entity.Id);

				if (deep && entity.ResourcePerCategoryCollection.Count > 0)
				{
					deepHandles.Add("ResourcePerCategoryCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<ResourcePerCategory>) DataRepository.ResourcePerCategoryProvider.DeepLoad,
					new object[] { transactionManager, entity.ResourcePerCategoryCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
		
			#region ResourceCollection_From_ResourcePerCategory
            if (CanDeepLoad(entity, "List<Resource>|ResourceCollection_From_ResourcePerCategory", deepLoadType, innerList)) 
            {
				entity.ResourceCollection_From_ResourcePerCategory = DataRepository.ResourceProvider.GetByIdCategoryFromResourcePerCategory(transactionManager, entity.Id);

				// Unlike the two collections above, this one is queued whenever it is non-null,
				// even when it is empty.
				if (deep && entity.ResourceCollection_From_ResourcePerCategory != null)
				{
					deepHandles.Add("ResourceCollection_From_ResourcePerCategory",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<Resource>) DataRepository.ResourceProvider.DeepLoad,
					new object[] { transactionManager, entity.ResourceCollection_From_ResourcePerCategory, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion
			

			//Fire all DataPortal calls in one shot - this greatly improves performance by eleminated excess amount of stored proc calls
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Each queued value holds the argument array in the order the DeepLoad delegate
				// expects.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}	
			deepHandles = null;
		}
		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the Category object with criteria based of a passed 
		/// type filter property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Category"/> instance.</param>
		/// <param name="deepSaveType">
		/// Type <see cref="DeepSaveType"/>. By default the DeepLoad method includes all child collection types,
		/// and excludes all parent's properties. 
		/// The deepSaveType paramater override this behavior by including all or excluding specific object types 
		/// to be added as part of the DeepSave.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array. Type Array of Types to Include/Exclude when doing a deep load or save. only used for DeepSaveType.IncludeChildren and 
		/// DeepSaveType.ExcludeChildren
		/// </param>
		/// <param name="innerList">
		/// A <see cref="DeepSession"/> instance. A collection of all business objects that have already been deep saved in
		/// the entire chain of the DeepSave operation, used to prevent infinite loops when 
		/// deep saving self referential objects.
		/// </param>
		/// <returns>Returns true if all operations successful; otherwise, false.</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Category entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Returns false for a null entity, the only case in which this method reports failure.
			if (entity == null)
			{
				return false;
			}

            #region ParentIdSource
			// The parent and the label are saved before this entity so that their Ids, which may
			// be newly assigned, can be copied into ParentId and IdLabel before this row is
			// written.
			if (CanDeepSave(entity, "Category|ParentIdSource", deepSaveType, innerList) && entity.ParentIdSource != null)
			{
			    DataRepository.CategoryProvider.Save(transactionManager, entity.ParentIdSource);
			    entity.ParentId = entity.ParentIdSource.Id;
			}
			#endregion 
			
            #region IdLabelSource
			if (CanDeepSave(entity, "LocalizedName|IdLabelSource", deepSaveType, innerList) && entity.IdLabelSource != null)
			{
			    DataRepository.LocalizedNameProvider.Save(transactionManager, entity.IdLabelSource);
			    entity.IdLabel = entity.IdLabelSource.Id;
			}
			#endregion 
			
			#region Save Entity
			// A deleted entity is skipped here and saved after its children instead, so the
			// children's rows are handled before this row is removed.
			if (!entity.IsDeleted)
			{
			    Save(transactionManager, entity);
			}
			#endregion 
			    			
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();
			 		
			#region ResourceCollection_From_ResourcePerCategory
            if (CanDeepSave(entity.ResourceCollection_From_ResourcePerCategory, "List<Resource>|ResourceCollection_From_ResourcePerCategory", deepSaveType, innerList)) 
            {
	            if(entity.ResourceCollection_From_ResourcePerCategory.Count > 0 || entity.ResourceCollection_From_ResourcePerCategory.DeletedItems.Count > 0)
	            {
					DataRepository.ResourceProvider.Save(transactionManager, entity.ResourceCollection_From_ResourcePerCategory);
					deepHandles.Add(new DeepSaveHandle<Resource>(DataRepository.ResourceProvider.DeepSave),
					new object[] { transactionManager, entity.ResourceCollection_From_ResourcePerCategory, deepSaveType, childTypes, innerList }
				    );
	            }
			}
			#endregion 

			#region CategoryCollection
			if (CanDeepSave(entity.CategoryCollection, "List<Category>|CategoryCollection", deepSaveType, innerList)) 
			{
				// Each child's ParentId is pointed at its explicit source when one is set, and
				// otherwise at this entity. This must happen after the Save above, so that a newly
				// inserted parent's Id is available.
				foreach(Category child in entity.CategoryCollection)
				{
					if(child.ParentIdSource != null)
					{
						child.ParentId = child.ParentIdSource.Id;
					}
					else
					{
						child.ParentId = entity.Id;
					}

				}

				// DeletedItems is checked as well, so a collection whose items were all removed is
				// still saved and the deletions reach the database.
				if(entity.CategoryCollection.Count > 0 || entity.CategoryCollection.DeletedItems.Count > 0)
				{
					DataRepository.CategoryProvider.Save(transactionManager, entity.CategoryCollection);
					
					deepHandles.Add(new DeepSaveHandle<Category>(DataRepository.CategoryProvider.DeepSave),
						new object[] { transactionManager, entity.CategoryCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			#region ResourcePerCategoryCollection
			if (CanDeepSave(entity.ResourcePerCategoryCollection, "List<ResourcePerCategory>|ResourcePerCategoryCollection", deepSaveType, innerList)) 
			{
				// Each link row's category id comes from IdCategorySource when set, and otherwise
				// from this entity. The resource id is taken from IdResourceSource when one is
				// set.
				foreach(ResourcePerCategory child in entity.ResourcePerCategoryCollection)
				{
					if(child.IdCategorySource != null)
					{
						child.IdCategory = child.IdCategorySource.Id;
					}
					else
					{
						child.IdCategory = entity.Id;
					}

					if(child.IdCategorySource != null)
					{
						child.IdCategory = child.IdCategorySource.Id;
					}

					if(child.IdResourceSource != null)
					{
						child.IdResource = child.IdResourceSource.Id;
					}

				}

				if(entity.ResourcePerCategoryCollection.Count > 0 || entity.ResourcePerCategoryCollection.DeletedItems.Count > 0)
				{
					DataRepository.ResourcePerCategoryProvider.Save(transactionManager, entity.ResourcePerCategoryCollection);
					
					deepHandles.Add(new DeepSaveHandle<ResourcePerCategory>(DataRepository.ResourcePerCategoryProvider.DeepSave),
						new object[] { transactionManager, entity.ResourcePerCategoryCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			// Fire all DataPortal calls in one shot - this greatly improves performance
			// by eleminating excess amount of stored proc calls
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				// Child deep saves run only after all three collections are saved at this level.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// Save Root Entity through Provider, if deleted
			if (entity.IsDeleted)
			{
				// A deleted root is removed last, after its dependents have been processed.
				Save(transactionManager, entity);
			}
			
			
			// Release Deep Handles
			deepHandles = null;
			
			// This returns true whenever the entity is non-null. The results of the individual
			// saves are not checked.
			return true;
		}
		#endregion
	}	
}
