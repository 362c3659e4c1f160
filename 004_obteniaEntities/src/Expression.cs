using System;

namespace obtenia.Entities
{
	/// <summary>
	/// One condition of a filter, as split by <see cref="Expressions"/>.
	/// </summary>
	public sealed class Expression
	{
		private string text;

		/// <summary>
		/// Creates the expression from its text, e.g. "a=1".
		/// </summary>
		public Expression(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The text of the condition.
		/// </summary>
		public string Text
		{
			get { return text; }
		}
	}
}
