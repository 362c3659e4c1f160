#region Using directives

using System;

#endregion

namespace obtenia.Entities.Validation
{
	/// <summary>
	/// Validation rules shared by the entities.
	/// </summary>
	public static class CommonRules
	{
		#region NotNull
		/// <summary>
		/// Fails when the property is null.
		/// </summary>
		public static bool NotNull(object target, ValidationRuleArgs e)
		{
			if (GetPropertyValue(target, e.PropertyName) == null)
			{
				e.Description = string.Format("{0} cannot be null.", e.FriendlyName);
				return false;
			}
			return true;
		}
		#endregion

		#region StringMaxLength
		/// <summary>
		/// Fails when the string property is longer than <see cref="MaxLengthRuleArgs.MaxLength"/>.
		/// </summary>
		public static bool StringMaxLength(object target, ValidationRuleArgs e)
		{
			int max = ((MaxLengthRuleArgs)e).MaxLength;
			string value = (string)GetPropertyValue(target, e.PropertyName);
			if (value != null && value.Length > max)
			{
				e.Description = string.Format("{0} cannot exceed {1} characters.", e.FriendlyName, max);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The arguments of <see cref="StringMaxLength"/>.
		/// </summary>
		public class MaxLengthRuleArgs : ValidationRuleArgs
		{
			private int maxLength;

			/// <summary>
			/// Creates the arguments with the greatest length allowed.
			/// </summary>
			public MaxLengthRuleArgs(string propertyName, string friendlyName, int maxLength)
				: base(propertyName, friendlyName)
			{
				this.maxLength = maxLength;
			}

			/// <summary>
			/// The greatest length allowed.
			/// </summary>
			public int MaxLength
			{
				get { return maxLength; }
			}
		}
		#endregion

		private static object GetPropertyValue(object target, string propertyName)
		{
			return target.GetType().GetProperty(propertyName).GetValue(target, null);
		}
	}
}
