#region Using Directives


#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// This interface allow access to an generic EntityId object. 
	/// </summary>
	/// <typeparam name="EntityKey"></typeparam>
	public interface IEntityId<EntityKey> : IEntity where EntityKey : IEntityKey, new()
	{
		/// <summary>
		/// EntityId is a strongly typed key for a entity object.
		/// </summary>
		EntityKey EntityId { get; set; }
	}
}
