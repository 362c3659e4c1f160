#region Using Directives
using System;
using System.Text;

using obtenia.Entities;
#endregion

namespace obtenia.Data
{
	/// <summary>
	/// Builds the where clause of a Find or GetPaged call from conditions on the columns of an
	/// entity, joined by AND or by OR. The values are written into the clause as quoted text.
	/// </summary>
	/// <typeparam name="EntityColumn">The column enum of the entity.</typeparam>
	[CLSCompliant(true)]
	public class SqlFilterBuilder<EntityColumn>
	{
		#region Fields
		private readonly bool ignoreCase;
		private readonly bool useAnd;
		private readonly StringBuilder filter = new StringBuilder();
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance whose conditions are case sensitive and joined by AND.
		/// </summary>
		public SqlFilterBuilder() : this(false, true) { }

		/// <summary>
		/// Initializes a new instance whose conditions are joined by AND.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c>, both sides of each condition are compared in upper case.</param>
		public SqlFilterBuilder(bool ignoreCase) : this(ignoreCase, true) { }

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c>, both sides of each condition are compared in upper case.</param>
		/// <param name="useAnd">if set to <c>true</c>, the conditions are joined by AND, otherwise by OR.</param>
		public SqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
			this.ignoreCase = ignoreCase;
			this.useAnd = useAnd;
		}

		#endregion

		#region Append Methods

		/// <summary>
		/// Appends the condition <c>column = value</c>.
		/// </summary>
		public void AppendEquals(EntityColumn column, string value)
		{
			Append(column, "=", value);
		}

		/// <summary>
		/// Appends the condition <c>column LIKE value</c>; the value holds the wildcards.
		/// </summary>
		public void AppendLike(EntityColumn column, string value)
		{
			Append(column, "LIKE", value);
		}

		private void Append(EntityColumn column, string comparison, string value)
		{
			if (filter.Length > 0)
			{
				filter.Append(useAnd ? " AND " : " OR ");
			}
			Enum columnEnum = (Enum)(object)column;
			string name = EntityHelper.GetAttribute<ColumnEnumAttribute>(columnEnum).Name;
			string operand = GetOperand(columnEnum, value);
			filter.AppendFormat(ignoreCase ? "UPPER({0}) {1} UPPER({2})" : "{0} {1} {2}", name, comparison, operand);
		}

		/// <summary>
		/// Gets the text that stands for a value in a condition: here the value quoted as a SQL
		/// string literal.
		/// </summary>
		protected virtual string GetOperand(Enum column, string value)
		{
			return "'" + value.Replace("'", "''") + "'";
		}

		#endregion

		/// <summary>
		/// Gets the where clause, without the WHERE keyword.
		/// </summary>
		public override string ToString()
		{
			return filter.ToString();
		}
	}

	/// <summary>
	/// Builds the where clause of a Find call whose values are sent as the parameters @Param0,
	/// @Param1, ... rather than written into the clause.
	/// </summary>
	/// <typeparam name="EntityColumn">The column enum of the entity.</typeparam>
	[CLSCompliant(true)]
	public class ParameterizedSqlFilterBuilder<EntityColumn> : SqlFilterBuilder<EntityColumn>, IFilterParameterCollection
	{
		private readonly SqlFilterParameterCollection parameters = new SqlFilterParameterCollection();

		/// <summary>
		/// Initializes a new instance whose conditions are case sensitive and joined by AND.
		/// </summary>
		public ParameterizedSqlFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance whose conditions are joined by AND.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c>, both sides of each condition are compared in upper case.</param>
		public ParameterizedSqlFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c>, both sides of each condition are compared in upper case.</param>
		/// <param name="useAnd">if set to <c>true</c>, the conditions are joined by AND, otherwise by OR.</param>
		public ParameterizedSqlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		/// <summary>
		/// Adds the value as a parameter of the column and gets the parameter's name.
		/// </summary>
		protected override string GetOperand(Enum column, string value)
		{
			parameters.SetCurrentColumn(column);
			return parameters.GetParameter(value);
		}

		/// <summary>
		/// Gets the parameters, with the clause built so far as their filter expression.
		/// </summary>
		public SqlFilterParameterCollection GetParameters()
		{
			parameters.FilterExpression = ToString();
			return parameters;
		}
	}
}
