#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace obtenia.Entities.Validation
{
	/// <summary>
	/// The validation rules of one object and the rules it currently breaks.
	/// </summary>
	public class ValidationRules
	{
		private object target;
		private List<ValidationRuleInfo> rules = new List<ValidationRuleInfo>();
		private BrokenRulesList brokenRules = new BrokenRulesList();

		/// <summary>
		/// Creates the rule set of the given object.
		/// </summary>
		public ValidationRules(object target)
		{
			this.target = target;
		}

		/// <summary>
		/// Adds a rule to the set.
		/// </summary>
		public void AddRule(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			rules.Add(new ValidationRuleInfo(target, handler, args));
		}

		/// <summary>
		/// Runs every rule: a failing rule enters the broken rules, a holding one leaves them.
		/// </summary>
		public void ValidateRules()
		{
			foreach (ValidationRuleInfo rule in rules)
			{
				if (rule.Invoke())
				{
					brokenRules.Remove(rule);
				}
				else
				{
					brokenRules.Add(rule);
				}
			}
		}

		/// <summary>
		/// The rules broken at the last validation.
		/// </summary>
		public BrokenRulesList GetBrokenRules()
		{
			return brokenRules;
		}

		/// <summary>
		/// True when no rule was broken at the last validation.
		/// </summary>
		public bool IsValid
		{
			get { return brokenRules.Count == 0; }
		}
	}
}
