#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace obtenia.Entities
{
	/// <summary>
	/// A list of table entities. Items removed from it are kept in <see cref="DeletedItems"/>
	/// so that saving the list deletes their rows.
	/// </summary>
	[Serializable]
	public class TList<T> : ListBase<T> where T : IEntity, new()
	{
		private List<T> deletedItems = new List<T>();

		#region Constructors

		/// <summary>
		/// Creates an empty list.
		/// </summary>
		public TList()
		{
		}

		/// <summary>
		/// Creates a list holding the given entities.
		/// </summary>
		public TList(IList<T> items)
		{
			foreach (T item in items)
			{
				Add(item);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The entities removed from the list and marked to be deleted.
		/// </summary>
		public List<T> DeletedItems
		{
			get { return deletedItems; }
		}

		/// <summary>
		/// True when every entity of the list is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				foreach (T item in this)
				{
					if (!item.IsValid)
						return false;
				}
				return true;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Accepts the changes of every entity and forgets the deleted ones.
		/// </summary>
		public void AcceptChanges()
		{
			foreach (T item in this)
			{
				item.AcceptChanges();
			}
			deletedItems.Clear();
		}

		/// <summary>
		/// Tells bound controls that the given entity changed.
		/// </summary>
		public void EntityChanged(T entity)
		{
			int index = IndexOf(entity);
			if (index >= 0)
			{
				ResetItem(index);
			}
		}

		/// <summary>
		/// Drops the item changes that BindingList raises from the entities' PropertyChanged: the
		/// entities report their changes through <see cref="EntityChanged"/>, which they hold back
		/// during an edit.
		/// </summary>
		protected override void OnListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (e.ListChangedType != System.ComponentModel.ListChangedType.ItemChanged || e.PropertyDescriptor == null)
				base.OnListChanged(e);
		}

		/// <summary>
		/// Binds the added entity to this list.
		/// </summary>
		protected override void InsertItem(int index, T item)
		{
			item.ParentCollection = this;
			base.InsertItem(index, item);
		}

		/// <summary>
		/// A removed entity that was saved before is marked to delete and kept in <see cref="DeletedItems"/>.
		/// </summary>
		protected override void RemoveItem(int index)
		{
			T item = this[index];
			if (!item.IsNew)
			{
				item.MarkToDelete();
				deletedItems.Add(item);
			}
			base.RemoveItem(index);
		}

		#endregion
	}
}
