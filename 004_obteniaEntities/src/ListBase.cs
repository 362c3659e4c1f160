#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// The bindable list that <see cref="TList{T}"/> and <see cref="VList{T}"/> share.
	/// </summary>
	[Serializable]
	public abstract class ListBase<T> : BindingList<T>, ICloneable
	{
		#region Methods

		/// <summary>
		/// Returns the first item that matches, or the default value.
		/// </summary>
		public T Find(Predicate<T> match)
		{
			return ((List<T>)Items).Find(match);
		}

		/// <summary>
		/// Sorts the items with the given comparer, e.g. a <c>CategoryComparer</c>.
		/// </summary>
		public void Sort(IComparer<T> comparer)
		{
			((List<T>)Items).Sort(comparer);
			ResetBindings();
		}

		/// <summary>
		/// Copies the list; items that are <see cref="ICloneable"/> are cloned.
		/// </summary>
		public object Clone()
		{
			ListBase<T> copy = (ListBase<T>)Activator.CreateInstance(GetType());
			foreach (T item in this)
			{
				ICloneable cloneable = item as ICloneable;
				copy.Add(cloneable != null ? (T)cloneable.Clone() : item);
			}
			return copy;
		}

		#endregion
	}
}
