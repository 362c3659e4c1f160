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
	/// This class is the base class for any <see cref="LocalizedNameProviderBase"/> implementation.
	/// It exposes methods to retrieve items by the primary key and the language foreign key.
	/// </summary>
	public abstract class LocalizedNameProviderBaseCore : EntityProviderBase<obtenia.Entities.LocalizedName, obtenia.Entities.LocalizedNameKey>
	{
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		public override bool Delete(TransactionManager transactionManager, obtenia.Entities.LocalizedNameKey key)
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

		#region GetByIdLanguage

		/// <summary>
		///		Gets LocalizedName objects by IdLanguage column (FK_LocalizedName_Language).
		///</summary>
		public TList<LocalizedName> GetByIdLanguage(int idLanguage)
		{
			return GetByIdLanguage((TransactionManager)null, idLanguage);
		}

		/// <summary>
		///		Gets LocalizedName objects by IdLanguage column (FK_LocalizedName_Language).
		///</summary>
		public TList<LocalizedName> GetByIdLanguage(TransactionManager transactionManager, int idLanguage)
		{
			int count = -1;
			return GetByIdLanguage(transactionManager, idLanguage, 0, int.MaxValue, out count);
		}

		/// <summary>
		///		Gets LocalizedName objects by IdLanguage column (FK_LocalizedName_Language).
		///</summary>
		public abstract TList<LocalizedName> GetByIdLanguage(TransactionManager transactionManager, int idLanguage, int start, int pageLength, out int count);

		#endregion GetByIdLanguage

		#region GetById

		///<summary>
		///	Gets a record by its unique identifier.
		///</summary>
		public override obtenia.Entities.LocalizedName Get(TransactionManager transactionManager, obtenia.Entities.LocalizedNameKey key, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, key.Id, start, pageLength, out count);
		}

		/// <summary>
		///	Gets a record by its unique identifier, or null.
		///</summary>
		public obtenia.Entities.LocalizedName GetById(int id)
		{
			return GetById((TransactionManager)null, id);
		}

		/// <summary>
		///	Gets a record by its unique identifier, or null.
		///</summary>
		public obtenia.Entities.LocalizedName GetById(TransactionManager transactionManager, int id)
		{
			int count = -1;
			return GetById(transactionManager, id, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets a record by its unique identifier, or null.
		///</summary>
		public abstract obtenia.Entities.LocalizedName GetById(TransactionManager transactionManager, int id, int start, int pageLength, out int count);

		#endregion GetById

		#region Fill

		/// <summary>
		///	Fills a TList&lt;LocalizedName&gt; with the rows <paramref name="start"/> to
		///	<paramref name="start"/> + <paramref name="pageLength"/> of a DataReader.
		///</summary>
		public static TList<LocalizedName> Fill(IDataReader reader, TList<LocalizedName> rows, int start, int pageLength)
		{
			for (int i = 0; i < start; i++)
				if (!reader.Read()) return rows;

			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break;
				string key = null;

				LocalizedName c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					key = new System.Text.StringBuilder("LocalizedName")
						.Append("|").Append((reader.IsDBNull(0))?(int)0:(int)reader[0])
						.ToString();
					c = EntityManager.LocateOrCreate<LocalizedName>(
						key.ToString(), //EntityTrackingKey
						"LocalizedName",  //Creational Type
						DataRepository.Provider.EntityCreationalFactoryType,  //Factory used to create entity
						DataRepository.Provider.EnableEntityTracking); //Track this entity?
				}
				else
					c = new LocalizedName();

				// Filled unless a tracked entity's state must be kept, as for Category.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
				{
					c.SuppressEntityEvents = true;
					c.Id = (int)reader["id"];
					c.Name = (string)reader["name"];
					c.IdLanguage = (int)reader["idLanguage"];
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
		/// Deep loads the <see cref="LocalizedName"/> object: its IdLanguageSource and its
		/// CategoryCollection (the categories labelled by this name).
		/// </summary>
		internal override void DeepLoad(TransactionManager transactionManager, LocalizedName entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return;
			}

			#region IdLanguageSource
			if (CanDeepLoad(entity, "Language|IdLanguageSource", deepLoadType, innerList)
				&& entity.IdLanguageSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.IdLanguage;
				Language tmpEntity = EntityManager.LocateEntity<Language>(EntityLocator.ConstructKeyFromPkItems(typeof(Language), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.IdLanguageSource = tmpEntity;
				}
				else
				{
					entity.IdLanguageSource = DataRepository.LanguageProvider.GetById(transactionManager, entity.IdLanguage);
				}

				if (deep && entity.IdLanguageSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.LanguageProvider.DeepLoad(transactionManager, entity.IdLanguageSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region CategoryCollection
			if (CanDeepLoad(entity, "List<Category>|CategoryCollection", deepLoadType, innerList))
			{
				entity.CategoryCollection = DataRepository.CategoryProvider.GetByIdLabel(transactionManager, entity.Id);

				if (deep && entity.CategoryCollection.Count > 0)
				{
					deepHandles.Add("CategoryCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Category>) DataRepository.CategoryProvider.DeepLoad,
						new object[] { transactionManager, entity.CategoryCollection, deep, deepLoadType, childTypes, innerList }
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
		/// Deep saves the <see cref="LocalizedName"/> object, its IdLanguageSource first and its
		/// CategoryCollection after it; a deleted name is deleted last.
		/// </summary>
		internal override bool DeepSave(TransactionManager transactionManager, LocalizedName entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}

			#region IdLanguageSource
			if (CanDeepSave(entity, "Language|IdLanguageSource", deepSaveType, innerList) && entity.IdLanguageSource != null)
			{
				DataRepository.LanguageProvider.Save(transactionManager, entity.IdLanguageSource);
				entity.IdLanguage = entity.IdLanguageSource.Id;
			}
			#endregion

			if (!entity.IsDeleted)
			{
				Save(transactionManager, entity);
			}

			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

			#region CategoryCollection
			if (CanDeepSave(entity.CategoryCollection, "List<Category>|CategoryCollection", deepSaveType, innerList))
			{
				// Each category takes its explicit label when one is set, otherwise this name.
				foreach (Category child in entity.CategoryCollection)
				{
					child.IdLabel = child.IdLabelSource != null ? child.IdLabelSource.Id : entity.Id;
				}

				if (entity.CategoryCollection.Count > 0 || entity.CategoryCollection.DeletedItems.Count > 0)
				{
					DataRepository.CategoryProvider.Save(transactionManager, entity.CategoryCollection);
					deepHandles.Add(new DeepSaveHandle<Category>(DataRepository.CategoryProvider.DeepSave),
						new object[] { transactionManager, entity.CategoryCollection, deepSaveType, childTypes, innerList }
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
