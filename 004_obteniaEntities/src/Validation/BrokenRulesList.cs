#region Using directives

using System;
using System.ComponentModel;
using System.Text;

#endregion

namespace obtenia.Entities.Validation
{
	/// <summary>
	/// Represents a collection with broken validation rules.
	/// </summary>
	[Serializable]
	public class BrokenRulesList : BindingList<BrokenRule>
	{
		/// <summary>
		/// Returns a <see cref="BrokenRule"/> of the first validation rule broken for the specified property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns>Returns the <see cref="BrokenRule"/> of the first validation rule broken or <c>null</c> (Nothing in Visual Basic) if no broken rule exists for the specified property.</returns>
		public BrokenRule GetFirstBrokenRule(string property)
		{
			foreach (BrokenRule rule in this)
			{
				if (rule.Property == property)
				{
					return rule;
				}
			}

			return null;
		}

		internal BrokenRulesList()
		{ }

		internal void Add(ValidationRuleInfo rule)
		{
			// Any earlier entry with the same rule name is removed first, so each rule appears at
			// most once.
			Remove(rule);
			base.Add(
				new BrokenRule(rule));
		}

		internal void Remove(ValidationRuleInfo rule)
		{
			// Scans backward and removes only the last match.
			for (int index = this.Count - 1; index >= 0; index--)
			{
				if (this[index].RuleName == rule.RuleName)
				{
					this.RemoveAt(index);
					return;
				}
			}
		}

		/// <summary>
		/// Returns a concatenated string with descriptions for all broken validation rules of the specified property; rules are seperated by a line break. 
		/// </summary>
		public string GetPropertyErrorDescriptions(string propertyName)
		{
			StringBuilder errorBuilder = new StringBuilder();

			bool firstLine = true;

			foreach (BrokenRule rule in this)
			{
				// A null or empty propertyName selects the rules of every property.
				if (string.IsNullOrEmpty(propertyName) || rule.Property.Equals(propertyName))
				{
					if (firstLine)
					{
						firstLine = false;
					}
					else
					{
						// The separator goes only between entries, so there is no trailing
						// newline.
						errorBuilder.Append(Environment.NewLine);
					}

					errorBuilder.Append(rule.Description);
				}
			}

			return errorBuilder.ToString();
		}

		/// <summary>
		/// Returns a concatenated string with descriptions for all broken validation rules.
		/// </summary>
		public override string ToString()
		{
			return GetPropertyErrorDescriptions(null);
		}
	}
}
