using obtenia.Entities;

namespace obtenia.Data
{
	/// <summary>
	/// Defines the basic operations of an entity provider.
	/// </summary>
	/// <typeparam name="Entity">The entity type.</typeparam>
	/// <typeparam name="EntityKey">The entity key type.</typeparam>
	public interface IEntityProvider<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		/// <summary>
		/// Gets an entity by its key.
		/// </summary>
		Entity Get(EntityKey key);

		/// <summary>
		/// Gets all entities.
		/// </summary>
		TList<Entity> GetAll();

		/// <summary>
		/// Gets a page of entities.
		/// </summary>
		TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Inserts an entity.
		/// </summary>
		bool Insert(Entity entity);

		/// <summary>
		/// Updates an entity.
		/// </summary>
		bool Update(Entity entity);

		/// <summary>
		/// Deletes an entity.
		/// </summary>
		bool Delete(Entity entity);

		/// <summary>
		/// Saves an entity.
		/// </summary>
		Entity Save(Entity entity);

		/// <summary>
		/// Saves an entity together with its children.
		/// </summary>
		bool DeepSave(Entity entity);
	}
}
