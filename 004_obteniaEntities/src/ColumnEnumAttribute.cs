/*
 * Describes one database column for the member it decorates: its name, CLR type, DbType,
 * primary-key, identity and null flags, and a length. Both constructors fill every value through
 * the public properties, and each property only reads or writes its backing field, so the values
 * can still be changed after construction.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;

namespace obtenia.Entities
{
	public sealed class ColumnEnumAttribute : Attribute
	{
		#region Private Members
		private string name;
		private System.Type systemType;
		private System.Data.DbType dbType;
		private bool isPrimaryKey;
		private bool isIdentity;
		private bool allowDbNull;
		private int length;
		#endregion
		
		
		#region Constructors
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull, int length)
		{
			this.Name = name;
			this.SystemType = systemType;
			this.DbType = dbType;
			this.IsPrimaryKey = isPrimaryKey;
			this.IsIdentity = isIdentity;
			this.AllowDbNull = allowDbNull;
			this.Length = length;
		}
		
		/// <summary>
		/// Chains to the full constructor with length -1, so a column declared without a length
		/// reports Length as -1.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull) : this (name, systemType, dbType, isPrimaryKey, isIdentity, allowDbNull, -1)
		{
		}
		#endregion
		#region Public Properties
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
		
		public System.Type SystemType
		{
			get { return this.systemType; }
			set { this.systemType = value; }
		}
		
		public System.Data.DbType DbType
		{
			get { return this.dbType; }
			set { this.dbType = value; }
		}
		
		public bool IsPrimaryKey
		{
			get { return this.isPrimaryKey; }
			set { this.isPrimaryKey = value; }
		}

		public bool IsIdentity
		{
			get { return this.isIdentity; }
			set { this.isIdentity = value; }
		}

		public bool AllowDbNull
		{
			get { return this.allowDbNull; }
			set { this.allowDbNull = value; }
		}
		
		/// <summary>
		/// Holds -1 when set by the shorter constructor; any other value is stored exactly as
		/// passed.
		/// </summary>
		public int Length
		{
			get { return this.length; }
			set { this.length = value; }
		}
		
		#endregion
	}
}
