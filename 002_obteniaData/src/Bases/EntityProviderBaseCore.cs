#region Using Directives
using System;
using System.Runtime.CompilerServices;

using obtenia.Entities;
#endregion

namespace obtenia.Data.Bases
{
	/// <summary>
	/// The base class of every table provider: the operations that each provider implements for
	/// its table, the forms derived from them, Save and the deep load and deep save machinery.
	/// </summary>
	/// <typeparam name="Entity">The entity type.</typeparam>
	/// <typeparam name="EntityKey">The entity key type.</typeparam>
	public abstract class EntityProviderBaseCore<Entity, EntityKey> : IEntityProvider<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Events

		/// <summary>
		/// Raised before a command is sent to the data source.
		/// </summary>
		public event EventHandler<CommandEventArgs> DataRequesting;

		/// <summary>
		/// Raised after a command has been sent to the data source.
		/// </summary>
		public event EventHandler<CommandEventArgs> DataRequested;

		/// <summary>
		/// Raises the <see cref="DataRequesting"/> event.
		/// </summary>
		protected virtual void OnDataRequesting(CommandEventArgs e)
		{
			if (DataRequesting != null)
			{
				DataRequesting(this, e);
			}
		}

		/// <summary>
		/// Raises the <see cref="DataRequested"/> event.
		/// </summary>
		protected virtual void OnDataRequested(CommandEventArgs e)
		{
			if (DataRequested != null)
			{
				DataRequested(this, e);
			}
		}

		#endregion

		#region Get Methods

		/// <summary>
		/// Gets the entity with the given key.
		/// </summary>
		public Entity Get(EntityKey key)
		{
			return Get(null, key, 0, int.MaxValue);
		}

		/// <summary>
		/// Gets the entity with the given key.
		/// </summary>
		public abstract Entity Get(TransactionManager transactionManager, EntityKey key, int start, int pageLength);

		/// <summary>
		/// Gets all rows.
		/// </summary>
		public TList<Entity> GetAll()
		{
			int count;
			return GetAll(null, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets a page of all rows; <paramref name="count"/> receives the total number of rows.
		/// </summary>
		public abstract TList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		/// <summary>
		/// Gets the page <paramref name="start"/> of the rows matching a where clause.
		/// </summary>
		public TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			return GetPaged(null, whereClause, orderBy, start, pageLength, out count);
		}

		/// <summary>
		/// Gets the page <paramref name="start"/> of the rows matching a where clause.
		/// </summary>
		public abstract TList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Gets the rows matching a simple where clause of column = value terms.
		/// </summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);

		/// <summary>
		/// Gets the rows matching the filter parameters.
		/// </summary>
		public abstract TList<Entity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		#endregion

		#region Insert, Update, Delete

		/// <summary>
		/// Inserts an entity.
		/// </summary>
		public bool Insert(Entity entity)
		{
			return Insert(null, entity);
		}

		/// <summary>
		/// Inserts an entity.
		/// </summary>
		public abstract bool Insert(TransactionManager transactionManager, Entity entity);

		/// <summary>
		/// Inserts every entity of the list.
		/// </summary>
		public void Insert(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
			{
				Insert(transactionManager, entity);
			}
		}

		/// <summary>
		/// Inserts the added entities of the list in one bulk copy.
		/// </summary>
		public abstract void BulkInsert(TransactionManager transactionManager, TList<Entity> entities);

		/// <summary>
		/// Updates an entity.
		/// </summary>
		public bool Update(Entity entity)
		{
			return Update(null, entity);
		}

		/// <summary>
		/// Updates an entity.
		/// </summary>
		public abstract bool Update(TransactionManager transactionManager, Entity entity);

		/// <summary>
		/// Updates every entity of the list.
		/// </summary>
		public void Update(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
			{
				Update(transactionManager, entity);
			}
		}

		/// <summary>
		/// Deletes an entity.
		/// </summary>
		public bool Delete(Entity entity)
		{
			return Delete(null, entity);
		}

		/// <summary>
		/// Deletes an entity by its key.
		/// </summary>
		public bool Delete(TransactionManager transactionManager, Entity entity)
		{
			return Delete(transactionManager, entity.EntityId);
		}

		/// <summary>
		/// Deletes the row with the given key.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, EntityKey key);

		/// <summary>
		/// Deletes every entity of the list.
		/// </summary>
		public void Delete(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
			{
				Delete(transactionManager, entity);
			}
		}

		#endregion

		#region Save

		/// <summary>
		/// Saves an entity.
		/// </summary>
		public Entity Save(Entity entity)
		{
			return Save(null, entity);
		}

		/// <summary>
		/// Inserts an added entity, updates a changed one and deletes a deleted one; an unchanged
		/// entity is left as it is.
		/// </summary>
		public Entity Save(TransactionManager transactionManager, Entity entity)
		{
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, entity);
					break;
			}
			return entity;
		}

		/// <summary>
		/// Saves every entity of the list, then deletes the entities removed from it.
		/// </summary>
		public TList<Entity> Save(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities)
			{
				Save(transactionManager, entity);
			}
			foreach (Entity entity in entities.DeletedItems)
			{
				Delete(transactionManager, entity);
			}
			entities.DeletedItems.Clear();
			return entities;
		}

		#endregion

		#region DeepLoad

		/// <summary>
		/// Loads the related entities of an entity.
		/// </summary>
		/// <param name="transactionManager">The transaction, or null.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="deep">Whether the related entities are deep loaded in turn.</param>
		/// <param name="deepLoadType">Whether <paramref name="childTypes"/> are the types included
		/// or excluded. Excluding none loads every related entity; including none, or
		/// <see cref="DeepLoadType.Ignore"/>, loads the child collections and not the parents.</param>
		/// <param name="childTypes">The child types, as given by the *ChildEntityTypes enums.</param>
		public void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>
		/// Loads the related entities of every entity of the list.
		/// </summary>
		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entities, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		internal void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			foreach (Entity entity in entities)
			{
				DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, innerList);
			}
		}

		internal abstract void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList);

		/// <summary>
		/// Tells whether a property, named by its key ("Type|Property", a collection's type written
		/// "List&lt;Type&gt;"), is to be loaded for the entity, and records it as loaded.
		/// </summary>
		protected bool CanDeepLoad(Entity entity, string key, DeepLoadType deepLoadType, DeepSession innerList)
		{
			return IsChildTypeWanted(key, deepLoadType == DeepLoadType.IncludeChildren, deepLoadType == DeepLoadType.ExcludeChildren, innerList)
				&& innerList.Add(entity.EntityTrackingKey + "|" + key, null);
		}

		#endregion

		#region DeepSave

		/// <summary>
		/// Saves an entity with its related entities.
		/// </summary>
		public bool DeepSave(Entity entity)
		{
			return DeepSave(null, entity, DeepSaveType.IncludeChildren);
		}

		/// <summary>
		/// Saves an entity with its related entities, chosen as for <see cref="DeepLoad(TransactionManager, Entity, bool, DeepLoadType, Type[])"/>.
		/// </summary>
		public bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entity, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>
		/// Saves every entity of the list with its related entities, then deletes the entities
		/// removed from the list.
		/// </summary>
		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entities, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		internal bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			foreach (Entity entity in entities)
			{
				DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
			}
			Save(transactionManager, entities);
			return true;
		}

		internal abstract bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList);

		/// <summary>
		/// Tells whether a property, named by its key, is to be saved, and records the instance
		/// (an entity or a list) as saved.
		/// </summary>
		protected bool CanDeepSave(object item, string key, DeepSaveType deepSaveType, DeepSession innerList)
		{
			return IsChildTypeWanted(key, deepSaveType == DeepSaveType.IncludeChildren, deepSaveType == DeepSaveType.ExcludeChildren, innerList)
				&& innerList.Add(RuntimeHelpers.GetHashCode(item) + "|" + key, item);
		}

		/// <summary>
		/// Excluding wants every child type but the listed ones (all of them for an empty list);
		/// including wants the listed ones. Otherwise, with no types or when they are ignored, only
		/// the collections are wanted. Collections are never wanted while the session skips
		/// children.
		/// </summary>
		private static bool IsChildTypeWanted(string key, bool include, bool exclude, DeepSession innerList)
		{
			bool isCollection = key.StartsWith("List<");
			if (isCollection && innerList.SkipChildren)
			{
				return false;
			}
			bool listed = innerList.ChildTypeNames.Contains(key.Substring(0, key.IndexOf('|')));
			if (exclude)
			{
				return !listed;
			}
			if (include && innerList.ChildTypeNames.Count > 0)
			{
				return listed;
			}
			return isCollection;
		}

		#endregion
	}
}
