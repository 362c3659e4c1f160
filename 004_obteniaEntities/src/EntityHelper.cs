using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace obtenia.Entities
{
	/// <summary>
	/// Helpers over entities and their column enums.
	/// </summary>
	public static class EntityHelper
	{
		/// <summary>
		/// Makes a deep copy of a serializable object: the entity, its source entities and its
		/// child lists.
		/// </summary>
		public static T Clone<T>(T item)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, item);
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}

		/// <summary>
		/// Returns the attribute of the given type on an enum member, or null.
		/// </summary>
		public static TAttribute GetAttribute<TAttribute>(Enum value) where TAttribute : Attribute
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			return field == null ? null : (TAttribute)Attribute.GetCustomAttribute(field, typeof(TAttribute));
		}
	}
}
