using System;
using System.Collections;

namespace obtenia.Entities
{
	/// <summary>
	/// Compares two objects by the value of a named property.
	/// </summary>
	public class EntityPropertyComparer : IComparer
	{
		private string propertyName;

		/// <summary>
		/// Creates a comparer of the named property.
		/// </summary>
		public EntityPropertyComparer(string propertyName)
		{
			this.propertyName = propertyName;
		}

		/// <summary>
		/// Compares the property values; null sorts first.
		/// </summary>
		public int Compare(object a, object b)
		{
			return Comparer.Default.Compare(GetValue(a), GetValue(b));
		}

		private object GetValue(object item)
		{
			return item == null ? null : item.GetType().GetProperty(propertyName).GetValue(item, null);
		}
	}
}
