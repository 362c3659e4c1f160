#region Using Directives
using System;
using System.Data;
using obtenia.Entities;
#endregion

namespace obtenia.Data
{
	///<summary>
	///The Template class for defining <c>SqlFilterParameter</c> objects used with the SqlFilterDataSet (FilterParameters or CustomFilters properties).
	///</summary>
	///<remarks>
	/// The SqlFilterParameter class
	/// <list type="ordered">
	///		<item>
	///		Each instance has a Name, Value, SystemType, DbType and a base filter column (an "Enum" of the base entity, ie: <c>EmpIDColumn</c>).
	///		However these properties are read-only and automatically set when instantiated created.
	///		To specify a value use the <c>Value</c> read/write property.
	///		</item>
	///	</list>
	///</remarks>
	[Serializable()]
	[System.CLSCompliant(true)]
	public class SqlFilterParameter
	{
		#region Members
		private Enum column;
		private string parameterValue;
		private int parameterIndex;					
		#endregion
		
		#region Constructors
				
		/// <summary>
		/// Instantiates a new instance of the <see cref="SqlFilterParameter"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The parameter value.</param>
		/// <param name="index">The parameter index.</param>
		public SqlFilterParameter(Enum column, string value, int index)
		{
			this.column = column;
			this.parameterValue = value;
			this.parameterIndex = index;
		}
		#endregion
 		
		#region Properties
		/// <value>The column.</value> 
		public Enum Column
		{
			get {return this.column;}
			set {this.column = value;}
		}

		/// <value>The parameter value.</value> 
		public string Value
		{
			get {return this.parameterValue;}
			set {this.parameterValue = value;}
		}

		/// <value>The index of the the parameter.</value> 
		public int Index
		{
			get {return this.parameterIndex;}
		}
				
		/// <value>The parameter name.</value> 
		public string Name
		{
			// The name depends only on Index; two parameters with the same index produce the same
			// name, for example index 3 gives "@Param3".
			get {return string.Format("@Param{0}", this.Index);}
		}

		/// <value>The parameter database type.</value> 
		public DbType DbType
		{
			get 
			{
				// Falls back to String when there is no column or the enum member has no
				// ColumnEnumAttribute.
				DbType dbType = DbType.String;
				
				if (this.column != null)
				{
					ColumnEnumAttribute attr = EntityHelper.GetAttribute<ColumnEnumAttribute>(this.column);
					if (attr != null)
					{
						dbType = attr.DbType;
					}
				}
				
				return dbType;
			}
		}
		
		/// <value>The parameter runtime type.</value> 
		public Type SystemType
		{
			get 
			{
				// The fallback is string, which GetValue then uses for the conversion, so an
				// untagged column keeps its raw text.
				Type systemType = typeof(string);
				
				if (this.column != null)
				{
					ColumnEnumAttribute attr = EntityHelper.GetAttribute<ColumnEnumAttribute>(this.column);
					if (attr != null)
					{
						systemType = attr.SystemType;
					}
				}
				
				return systemType;
			}
		}
		#endregion
		
		/// <summary>
		/// Gets the typed value to use for a command parameter.
		/// </summary>
		/// <returns>The command parameter value.</returns>
		public object GetValue()
		{
			// Converts the stored text to the column's runtime type; text that does not parse as
			// that type makes the conversion fail here.
			return EntityUtil.ChangeType(this.Value, this.SystemType);
		}	
		
	} // end class
} // end namespace
