#region Using directives

using System;

#endregion

namespace obtenia.Entities.Validation
{
	/// <summary>
	/// The arguments of a validation rule: the property it checks and, once broken, the description.
	/// </summary>
	public class ValidationRuleArgs
	{
		private string propertyName;
		private string friendlyName;
		private string description;

		/// <summary>
		/// Creates the arguments for the given property.
		/// </summary>
		/// <param name="propertyName">The property that the rule checks.</param>
		/// <param name="friendlyName">The name used for the property in descriptions.</param>
		public ValidationRuleArgs(string propertyName, string friendlyName)
		{
			this.propertyName = propertyName;
			this.friendlyName = friendlyName;
		}

		/// <summary>
		/// The property that the rule checks.
		/// </summary>
		public string PropertyName
		{
			get { return propertyName; }
		}

		/// <summary>
		/// The name used for the property in descriptions.
		/// </summary>
		public string FriendlyName
		{
			get { return friendlyName; }
		}

		/// <summary>
		/// The description set by the rule when it fails.
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
	}
}
