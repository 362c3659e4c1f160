using System;
using System.Globalization;

namespace obtenia.Entities
{
	/// <summary>
	/// Value conversions for entity columns.
	/// </summary>
	public static class EntityUtil
	{
		/// <summary>
		/// Converts a value to the given type; nullable types take their underlying type and
		/// null or DBNull gives null.
		/// </summary>
		public static object ChangeType(object value, Type conversionType)
		{
			if (value == null || value is DBNull)
				return null;
			Type type = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
			if (type.IsEnum)
				return Enum.Parse(type, value.ToString());
			if (type == typeof(Guid))
				return new Guid(value.ToString());
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
