/*
 * Event arguments that carry a value of type T from before and after a change; both are fixed at
 * construction and are read-only afterwards.
 */
namespace obtenia.Entities
{
	#region using directives

	using System;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;

	#endregion

  
	public class GenericStateChangedEventArgs<T> : EventArgs
	{
		private T oldValue;
		private T newValue;

		public GenericStateChangedEventArgs(T oldValue, T newValue)
		{
			this.oldValue = oldValue;
			this.newValue = newValue;
		}

		public T OldValue
		{
			get { return this.oldValue; }
		}

		public T NewValue
		{
			get { return this.newValue; }
		}
	}
}
