#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// Creates entities through an entity factory and keeps the tracked ones by their
	/// <see cref="IEntity.EntityTrackingKey"/>, so a row read twice gives the same instance.
	/// </summary>
	public static class EntityManager
	{
		private static Dictionary<string, IEntity> trackedEntities = new Dictionary<string, IEntity>();
		private static bool trackChangedEntities;

		/// <summary>
		/// Whether an entity stays tracked once it is changed.
		/// </summary>
		public static bool TrackChangedEntities
		{
			get { return trackChangedEntities; }
			set { trackChangedEntities = value; }
		}

		/// <summary>
		/// Returns the tracked entity of the key, or creates one with the factory
		/// (and tracks it when <paramref name="isTracking"/> is set).
		/// </summary>
		/// <param name="key">The entity tracking key, e.g. "Category|42".</param>
		/// <param name="typeString">The name of the entity type to create.</param>
		/// <param name="entityFactoryType">An <see cref="IEntityFactory"/> type; null creates a <typeparamref name="T"/>.</param>
		/// <param name="isTracking">Whether entity tracking is enabled.</param>
		public static T LocateOrCreate<T>(string key, string typeString, Type entityFactoryType, bool isTracking) where T : class, IEntity, new()
		{
			T entity = LocateEntity<T>(key, isTracking);
			if (entity != null)
				return entity;

			if (entityFactoryType == null)
				entity = new T();
			else
				entity = (T)((IEntityFactory)Activator.CreateInstance(entityFactoryType)).CreateEntity(typeString, typeof(T));

			if (isTracking)
			{
				entity.EntityTrackingKey = key;
				entity.IsEntityTracked = true;
				lock (trackedEntities)
				{
					trackedEntities[key] = entity;
				}
			}
			return entity;
		}

		/// <summary>
		/// Returns the tracked entity of the key, or null when there is none or tracking is off.
		/// </summary>
		public static T LocateEntity<T>(string key, bool isTracking) where T : class, IEntity
		{
			IEntity entity = null;
			if (isTracking && key != null)
			{
				lock (trackedEntities)
				{
					trackedEntities.TryGetValue(key, out entity);
				}
			}
			return entity as T;
		}

		/// <summary>
		/// Stops tracking the entity of the key.
		/// </summary>
		public static void StopTracking(string key)
		{
			if (key == null)
				return;
			lock (trackedEntities)
			{
				IEntity entity;
				if (trackedEntities.TryGetValue(key, out entity))
				{
					entity.IsEntityTracked = false;
					trackedEntities.Remove(key);
				}
			}
		}
	}
}
