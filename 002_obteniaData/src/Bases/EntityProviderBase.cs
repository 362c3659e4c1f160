using obtenia.Entities;

namespace obtenia.Data.Bases
{
	/// <summary>
	/// The base class of the generated *ProviderBaseCore classes.
	/// </summary>
	/// <typeparam name="Entity">The entity type.</typeparam>
	/// <typeparam name="EntityKey">The entity key type.</typeparam>
	public abstract class EntityProviderBase<Entity, EntityKey> : EntityProviderBaseCore<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
	}
}
