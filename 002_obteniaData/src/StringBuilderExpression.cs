using System;

namespace obtenia.Data
{
	/// <summary>
	/// Kinds of expression appended by the SQL string builders.
	/// </summary>
	[CLSCompliant(true)]
	public enum StringBuilderExpression
	{
		/// <summary>Append.</summary>
		Append = 1,
		/// <summary>AppendEquals.</summary>
		AppendEquals = 2,
		/// <summary>AppendNotEquals.</summary>
		AppendNotEquals = 3,
		/// <summary>AppendIn.</summary>
		AppendIn = 4,
		/// <summary>AppendNotIn.</summary>
		AppendNotIn = 5,
		/// <summary>AppendInQuery.</summary>
		AppendInQuery = 6,
		/// <summary>AppendNotInQuery.</summary>
		AppendNotInQuery = 7,
		/// <summary>AppendRange.</summary>
		AppendRange = 8,
		/// <summary>AppendIsNull.</summary>
		AppendIsNull = 9,
		/// <summary>AppendIsNotNull.</summary>
		AppendIsNotNull = 10,
		/// <summary>AppendGreaterThan.</summary>
		AppendGreaterThan = 11,
		/// <summary>AppendGreaterThanOrEqual.</summary>
		AppendGreaterThanOrEqual = 12,
		/// <summary>AppendLessThan.</summary>
		AppendLessThan = 13,
		/// <summary>AppendLessThanOrEqual.</summary>
		AppendLessThanOrEqual = 14,
	}
}
