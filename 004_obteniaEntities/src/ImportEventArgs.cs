using System;

namespace obtenia.Entities
{	
	/// <summary>
	/// Provides data for the ColumnChanging/ColumnChanged event.
	/// </summary>
	public class ImportEventArgs : System.EventArgs
	{		
		/// <summary>
		/// The constructor for the ColumnChangedEventArgs class with only the column. This
		/// will get fired if an on Entity has changed.
		/// </summary>
		/// <param name="column">The named enumeration of the column  on the table that changed its value.</param>		
		public ImportEventArgs(ImportColumn column)
		{
			// Value stays null with this constructor.
			this.column = column;			
		}
		
		/// <summary>
		/// The constructor for the ColumnChangedEventArgs class with column and value. This
		/// will get fired if an column's values have changed.
		/// </summary>
		/// <param name="column">The named enumeration of the column  on the table that changed its value.</param>
		/// <param name="value">The value of the column prior to its changed value.</param>
		public ImportEventArgs(ImportColumn column, object value)
		{
			this.column = column;
			// Property setters pass the value held before the change, not the new one.
			this.value = value;
		}		

		
		ImportColumn column;

		/// <summary>
		/// The named enumeration of the Column that triggered this Event.
		/// </summary>
		public ImportColumn Column
		{
			get { return column; }
		}
		
		object value;
		
		/// <summary>
		/// The value of the column, prior to it being changed.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	} // End Class
}
