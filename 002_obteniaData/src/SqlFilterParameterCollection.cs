#region Using Directives
using System;
using System.Collections.Generic;
#endregion

namespace obtenia.Data
{
	///<summary>
	/// A Strongly Typed Collection of <c>SqlFilterParameter</c> objects.
	/// Implement the IFilterParameterCollection interface.
	/// Used for SQL Filter and Custom Filter parameters.
	///</summary>
	[Serializable()]
	[System.CLSCompliant(true)]
	public class SqlFilterParameterCollection : List<SqlFilterParameter>, IFilterParameterCollection
	{
		#region Private Members
		/// <summary>
		/// Holds the column that later GetParameter calls tag their parameters with, until
		/// SetCurrentColumn changes it.
		/// </summary>
		private Enum currentColumn;
		private string filterExpression;
		#endregion
		
        #region IFilterParameterCollection methods

        /// <summary>
        /// Assigns the column enum value to the current column.
        /// </summary>
		/// <param name="column">The <see cref="Enum"/>.</param>
        public void  SetCurrentColumn(Object column)
        {
	        // The column must be an Enum; any other object throws InvalidCastException here, not
	        // later.
	        this.currentColumn = (Enum) column;
        }

        /// <summary>
        /// Creates a new <see cref="SqlFilterParameter"/> instance with the specified value.
        /// </summary>
		/// <param name="value">The parameter value.</param>
		/// <returns>The name of the parameter.</returns>
        public string GetParameter(string value)
        {
	        // Count before Add serves as the index, so names run @Param0, @Param1 and so on and
	        // stay unique only while items are added through this method and none are removed.
	        SqlFilterParameter parameter = new SqlFilterParameter(this.CurrentColumn, value, this.Count);
	        this.Add(parameter);
	        return parameter.Name;
        }
                
        /// <summary>
        /// Gets the current Column
        /// </summary>
		/// <value>The current column.</value> 
        public Enum CurrentColumn
        {
	        get {return this.currentColumn;}
        }
        
        /// <summary>
        /// Gets or sets the Filter expression
        /// </summary>
        public string FilterExpression
        {
	        get {return this.filterExpression;}
	        set {this.filterExpression = value;}
        }
		#endregion		
		
        /// <summary>
		/// Gets the parameters of this collection.
        /// </summary>
		/// <returns>The <see cref="SqlFilterParameterCollection"/> implemented instance.</returns>
        SqlFilterParameterCollection IFilterParameterCollection.GetParameters()
        {
	        // Returns this same list, so changes to the result change the collection.
	        return this;
        }
      
	} // End Class

} // End Namespace
