#region Using directives

using System;

#endregion

namespace obtenia.Entities.Validation
{
	#region ValidationRuleHandler Delegate
	/// <summary>
	/// Represents a validation rule handler method that validates a rule for a specific object and property.
	/// </summary>
	/// <param name="target">The target object (typically a <see cref="EntityBase"/> instance), which is being validated for the specified validation rule.</param>
	/// <param name="e">The <see cref="ValidationRuleArgs"/> instance for triggering the specified validation rule.</param>
	/// <returns><c>true</c>, if the object's property is valid; <c>false</c> otherwise.</returns>
	public delegate bool ValidationRuleHandler(
		object target, ValidationRuleArgs e);
	#endregion
}
