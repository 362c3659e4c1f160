#region Using directives

using System;

#endregion

namespace obtenia.Entities.Validation
{
	/// <summary>
	/// A validation rule bound to its target object and arguments.
	/// </summary>
	public class ValidationRuleInfo
	{
		private object target;
		private ValidationRuleHandler handler;
		private ValidationRuleArgs args;
		private string ruleName;

		/// <summary>
		/// Creates a rule for the given target.
		/// </summary>
		public ValidationRuleInfo(object target, ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			this.target = target;
			this.handler = handler;
			this.args = args;
			// One name per rule method and property, e.g. "rule://NotNull/Name".
			this.ruleName = string.Format("rule://{0}/{1}", handler.Method.Name, args.PropertyName);
		}

		/// <summary>
		/// The unique name of this rule.
		/// </summary>
		public string RuleName
		{
			get { return ruleName; }
		}

		/// <summary>
		/// The arguments handed to the rule.
		/// </summary>
		public ValidationRuleArgs ValidationRuleArgs
		{
			get { return args; }
		}

		/// <summary>
		/// Runs the rule on its target.
		/// </summary>
		/// <returns><c>true</c> if the rule holds.</returns>
		public bool Invoke()
		{
			return handler(target, args);
		}
	}
}
