using System;
using System.Text;

namespace obtenia.Entities
{
	/// <summary>
	/// Builds entity tracking keys.
	/// </summary>
	public static class EntityLocator
	{
		/// <summary>
		/// Builds the tracking key of an entity from its primary key values,
		/// e.g. "Category|42" or "ResourcePerCategory|3|7", as the entities build it.
		/// </summary>
		public static string ConstructKeyFromPkItems(Type entityType, params object[] pkItems)
		{
			StringBuilder key = new StringBuilder(entityType.Name);
			foreach (object item in pkItems)
			{
				key.Append("|").Append(item);
			}
			return key.ToString();
		}
	}
}
