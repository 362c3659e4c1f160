using System;
using System.Reflection;

namespace obtenia.Entities
{
	/// <summary>
	/// The default entity factory: creates the entity type of the given name in
	/// <see cref="CurrentEntityAssembly"/>, or the default type.
	/// </summary>
	public class EntityFactory : IEntityFactory
	{
		private Assembly currentEntityAssembly = typeof(EntityFactory).Assembly;

		/// <summary>
		/// Creates an entity of the named type.
		/// </summary>
		public IEntity CreateEntity(string typeString, Type defaultType)
		{
			return (IEntity)CreateViewEntity(typeString, defaultType);
		}

		/// <summary>
		/// Creates a view entity of the named type.
		/// </summary>
		public object CreateViewEntity(string typeString, Type defaultType)
		{
			Type type = null;
			if (!string.IsNullOrEmpty(typeString))
			{
				type = currentEntityAssembly.GetType(typeof(EntityFactory).Namespace + "." + typeString);
			}
			return Activator.CreateInstance(type ?? defaultType);
		}

		/// <summary>
		/// The assembly that holds the entity classes.
		/// </summary>
		public Assembly CurrentEntityAssembly
		{
			get { return currentEntityAssembly; }
			set { currentEntityAssembly = value; }
		}
	}
}
