#region Using Directives
using System;

using obtenia.Data;
using obtenia.Entities;
#endregion

namespace obtenia
{
	/// <summary>
	/// The base class of every table service: the operations that each
	/// *ServiceBase implements against its own provider.
	/// </summary>
	/// <typeparam name="Entity">The entity type of the table.</typeparam>
	/// <typeparam name="Key">The primary key type of the entity.</typeparam>
	[CLSCompliant(true)]
	public abstract class ServiceBase<Entity, Key>
		where Entity : IEntityId<Key>, new()
		where Key : IEntityKey, new()
	{
		#region Get Methods
		/// <summary>
		/// Gets the entity with the given primary key.
		/// </summary>
		public abstract Entity Get(Key key);

		/// <summary>
		/// Gets all the rows of the table.
		/// </summary>
		public abstract TList<Entity> GetAll();

		/// <summary>
		/// Gets a page of rows matching the where clause.
		/// </summary>
		public abstract TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount);

		/// <summary>
		/// Finds the rows matching the where clause.
		/// </summary>
		public abstract TList<Entity> Find(string whereClause, int start, int pageLength, out int totalCount);
		#endregion

		#region Write Methods
		/// <summary>
		/// Inserts the entity.
		/// </summary>
		public abstract bool Insert(Entity entity);

		/// <summary>
		/// Updates the entity.
		/// </summary>
		public abstract bool Update(Entity entity);

		/// <summary>
		/// Inserts, updates or deletes the entity as its state says.
		/// </summary>
		public abstract Entity Save(Entity entity);

		/// <summary>
		/// Deletes the entity.
		/// </summary>
		public abstract bool Delete(Entity entity);
		#endregion

		#region Deep Methods
		/// <summary>
		/// Loads the related objects of every entity of the list.
		/// </summary>
		public abstract void DeepLoad(TList<Entity> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes);

		/// <summary>
		/// Saves the entity with its related objects.
		/// </summary>
		public abstract bool DeepSave(Entity entity);

		/// <summary>
		/// Saves the entity with the related objects chosen by deepSaveType and childTypes.
		/// </summary>
		public abstract bool DeepSave(Entity entity, DeepSaveType deepSaveType, params Type[] childTypes);

		/// <summary>
		/// Saves every entity of the list with the related objects chosen by deepSaveType and childTypes.
		/// </summary>
		public abstract bool DeepSave(TList<Entity> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes);
		#endregion
	}
}
