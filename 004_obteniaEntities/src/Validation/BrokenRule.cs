#region Using directives

using System;

#endregion

namespace obtenia.Entities.Validation
{
	/// <summary>
	/// A validation rule that an entity breaks, with its description.
	/// </summary>
	[Serializable]
	public class BrokenRule
	{
		private string ruleName;
		private string description;
		private string property;

		internal BrokenRule(ValidationRuleInfo rule)
		{
			this.ruleName = rule.RuleName;
			this.description = rule.ValidationRuleArgs.Description;
			this.property = rule.ValidationRuleArgs.PropertyName;
		}

		/// <summary>
		/// The name of the broken rule.
		/// </summary>
		public string RuleName
		{
			get { return ruleName; }
		}

		/// <summary>
		/// The description that the rule gave when it failed.
		/// </summary>
		public string Description
		{
			get { return description; }
		}

		/// <summary>
		/// The property that the rule checks.
		/// </summary>
		public string Property
		{
			get { return property; }
		}
	}
}
