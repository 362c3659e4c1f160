/*
 * Event arguments that name which ResourcePerCategoryColumn is involved, with an optional value;
 * the one-argument constructor leaves Value null.
 */
namespace obtenia.Entities
{
	#region using directives

	using System;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;

	#endregion

	public class ResourcePerCategoryEventArgs : EventArgs
	{
		private ResourcePerCategoryColumn column;
		private object value;

		public ResourcePerCategoryEventArgs(ResourcePerCategoryColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// The property setters pass the old value with ColumnChanging and the new value with
		/// ColumnChanged.
		/// </summary>
		public ResourcePerCategoryEventArgs(ResourcePerCategoryColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public  ResourcePerCategoryColumn Column
		{
			get { return this.column; }
		}

		public  object Value
		{
			get { return this.value; }
		}
	}
}
