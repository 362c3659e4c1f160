#region Using Directives
using System;
using System.Data;
using System.Collections.Generic;

using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;
#endregion

namespace obtenia.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="LanguageProviderBase"/> implementation.
	/// It exposes methods to retrieve items by the primary key and the unique name.
	/// </summary>
	public abstract class LanguageProviderBaseCore : EntityProviderBase<obtenia.Entities.Language, obtenia.Entities.LanguageKey>
	{
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		public override bool Delete(TransactionManager transactionManager, obtenia.Entities.LanguageKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="id">Unique identifier for the row to be deleted.</param>
		public bool Delete(int id)
		{
			return Delete((TransactionManager)null, id);
		}

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		public abstract bool Delete(TransactionManager transactionManager, int id);

		#endregion Delete Methods

		#region GetById

		///<summary>
		///	Gets a record by its unique identifier.
		///</summary>
		public override obtenia.Entities.Language Get(TransactionManager transactionManager, obtenia.Entities.LanguageKey key, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, key.Id, start, pageLength, out count);
		}

		/// <summary>
		///	Gets a record by its unique identifier, or null.
		///</summary>
		public obtenia.Entities.Language GetById(int id)
		{
			return GetById((TransactionManager)null, id);
		}

		/// <summary>
		///	Gets a record by its unique identifier, or null.
		///</summary>
		public obtenia.Entities.Language GetById(TransactionManager transactionManager, int id)
		{
			int count = -1;
			return GetById(transactionManager, id, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets a record by its unique identifier, or null.
		///</summary>
		public abstract obtenia.Entities.Language GetById(TransactionManager transactionManager, int id, int start, int pageLength, out int count);

		#endregion GetById

		#region GetByName

		/// <summary>
		///	Gets a record by its unique name, or null.
		///</summary>
		public obtenia.Entities.Language GetByName(string name)
		{
			return GetByName((TransactionManager)null, name);
		}

		/// <summary>
		///	Gets a record by its unique name, or null.
		///</summary>
		public obtenia.Entities.Language GetByName(TransactionManager transactionManager, string name)
		{
			int count = -1;
			return GetByName(transactionManager, name, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets a record by its unique name, or null.
		///</summary>
		public abstract obtenia.Entities.Language GetByName(TransactionManager transactionManager, string name, int start, int pageLength, out int count);

		#endregion GetByName

		#region Fill

		/// <summary>
		///	Fills a TList&lt;Language&gt; with the rows <paramref name="start"/> to
		///	<paramref name="start"/> + <paramref name="pageLength"/> of a DataReader.
		///</summary>
		public static TList<Language> Fill(IDataReader reader, TList<Language> rows, int start, int pageLength)
		{
			for (int i = 0; i < start; i++)
				if (!reader.Read()) return rows;

			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break;
				string key = null;

				Language c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					key = new System.Text.StringBuilder("Language")
						.Append("|").Append((reader.IsDBNull(0))?(int)0:(int)reader[0])
						.ToString();
					c = EntityManager.LocateOrCreate<Language>(
						key.ToString(), //EntityTrackingKey
						"Language",  //Creational Type
						DataRepository.Provider.EntityCreationalFactoryType,  //Factory used to create entity
						DataRepository.Provider.EnableEntityTracking); //Track this entity?
				}
				else
					c = new Language();

				// Filled unless a tracked entity's state must be kept, as for Category.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
				{
					c.SuppressEntityEvents = true;
					c.Id = (int)reader["id"];
					c.Name = (string)reader["name"];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		#endregion

		#region DeepLoad

		/// <summary>
		/// Deep loads the <see cref="Language"/> object: its LocalizedNameCollection.
		/// </summary>
		internal override void DeepLoad(TransactionManager transactionManager, Language entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return;
			}

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region LocalizedNameCollection
			if (CanDeepLoad(entity, "List<LocalizedName>|LocalizedNameCollection", deepLoadType, innerList))
			{
				entity.LocalizedNameCollection = DataRepository.LocalizedNameProvider.GetByIdLanguage(transactionManager, entity.Id);

				if (deep && entity.LocalizedNameCollection.Count > 0)
				{
					deepHandles.Add("LocalizedNameCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<LocalizedName>) DataRepository.LocalizedNameProvider.DeepLoad,
						new object[] { transactionManager, entity.LocalizedNameCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
		}

		#endregion

		#region DeepSave

		/// <summary>
		/// Deep saves the <see cref="Language"/> object and its LocalizedNameCollection; a deleted
		/// language is deleted after its names have been saved.
		/// </summary>
		internal override bool DeepSave(TransactionManager transactionManager, Language entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}

			if (!entity.IsDeleted)
			{
				Save(transactionManager, entity);
			}

			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

			#region LocalizedNameCollection
			if (CanDeepSave(entity.LocalizedNameCollection, "List<LocalizedName>|LocalizedNameCollection", deepSaveType, innerList))
			{
				// Each name points at its explicit source language when one is set, otherwise at
				// this (possibly just inserted) language.
				foreach (LocalizedName child in entity.LocalizedNameCollection)
				{
					child.IdLanguage = child.IdLanguageSource != null ? child.IdLanguageSource.Id : entity.Id;
				}

				if (entity.LocalizedNameCollection.Count > 0 || entity.LocalizedNameCollection.DeletedItems.Count > 0)
				{
					DataRepository.LocalizedNameProvider.Save(transactionManager, entity.LocalizedNameCollection);
					deepHandles.Add(new DeepSaveHandle<LocalizedName>(DataRepository.LocalizedNameProvider.DeepSave),
						new object[] { transactionManager, entity.LocalizedNameCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion

			foreach (KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			if (entity.IsDeleted)
			{
				Save(transactionManager, entity);
			}
			return true;
		}

		#endregion
	}
}
