/*
 * Exercises the entity layer in memory, with no database. It covers validation rules and their
 * broken-rule lists, and the states an entity moves through: Added, Unchanged, Changed and
 * Deleted. It also covers how lists track removed items and raise change events, and how entities
 * are copied, compared, keyed and split into filter conditions. Each test builds its own objects,
 * drives them through setters and the AcceptChanges, CancelChanges and MarkToDelete calls, and
 * checks what a service would read before saving.
 */
using System;
using obtenia.Entities;
using Xunit;

namespace obtenia.Tests
{
	/// <summary>
	/// Validation rules and broken-rule lists, as the services check them before saving.
	/// </summary>
	public class EntityValidationTests
	{
		[Fact]
		public void RequiredFieldLeftEmptyBreaksRuleUntilFixed()
		{
			Language language = new Language();
			// Setting Name to null triggers validation; the test expects exactly one broken rule,
			// on Name, with Error carrying its description.
			language.Name = null;

			Assert.False(language.IsValid);
			Assert.Single(language.BrokenRulesList);
			Assert.Equal("Name", language.BrokenRulesList[0].Property);
			Assert.Equal("Name cannot be null.", language.Error);

			// Assigning a valid value runs validation again, so the rule is cleared and Error
			// becomes the empty string rather than null.
			language.Name = "English";
			Assert.True(language.IsValid);
			Assert.Empty(language.BrokenRulesList);
			Assert.Equal(string.Empty, language.Error);
		}

		[Fact]
		public void TooLongStringBreaksMaxLengthRule()
		{
			ResourceType type = new ResourceType();
			// 51 characters is one over the 50-character limit named in the expected message.
			type.Name = new string('x', 51);

			Assert.False(type.IsValid);
			Assert.Equal("Name cannot exceed 50 characters.", type.BrokenRulesList.GetFirstBrokenRule("Name").Description);
		}

		[Fact]
		public void ListIsValidOnlyWhenEveryEntityIs()
		{
			TList<LocalizedName> names = new TList<LocalizedName>();
			names.Add(LocalizedNameBase.CreateLocalizedName("Arts", 1));
			Assert.True(names.IsValid);

			// One invalid member makes the whole list invalid, even though the first entry is
			// still valid.
			names.Add(LocalizedNameBase.CreateLocalizedName(null, 1));
			Assert.False(names.IsValid);
		}
	}

	/// <summary>
	/// Entity state and change tracking, which decide between insert, update and delete.
	/// </summary>
	public class EntityStateTests
	{
		[Fact]
		public void StateFollowsTheEntityLifecycle()
		{
			// A newly created entity starts as Added; AcceptChanges is what turns it Unchanged, as
			// if it had been loaded or saved.
			Category category = CategoryBase.CreateCategory(1, 10, null);
			Assert.Equal(EntityState.Added, category.EntityState);
			Assert.True(category.IsNew);

			category.AcceptChanges();
			Assert.Equal(EntityState.Unchanged, category.EntityState);
			Assert.False(category.IsDirty);

			category.IdLabel = 11;
			Assert.Equal(EntityState.Changed, category.EntityState);
			Assert.True(category.IsDirty);
			// Changes are tracked per column, so the setter must also record which column changed.
			Assert.True(category.IsPropertyChanged(CategoryColumn.IdLabel));

			category.MarkToDelete();
			Assert.True(category.IsDeleted);
		}

		[Fact]
		public void CancelChangesRestoresAcceptedValues()
		{
			Category category = CategoryBase.CreateCategory(1, 10, 5);
			category.AcceptChanges();
			category.IdLabel = 11;
			// A non-nullable and a nullable column are both changed, so cancelling must restore 10
			// and 5 respectively.
			category.ParentId = null;

			category.CancelChanges();

			Assert.Equal(10, category.IdLabel);
			Assert.Equal(5, category.ParentId);
			Assert.Equal(EntityState.Unchanged, category.EntityState);
		}

		[Fact]
		public void CancelChangesBeforeAnyAcceptKeepsTheNewEntityUsable()
		{
			// One entity of each type is built through its factory, so every type's CancelChanges
			// is run from the Added state.
			EntityBase[] entities = { CategoryBase.CreateCategory(1, 10, 5), ImportBase.CreateImport(1, 7, "Top", "", "", null),
				LanguageBase.CreateLanguage("English"), LocalizedNameBase.CreateLocalizedName("Arts", 1),
				ResourceBase.CreateResource(1, "http://www.example.org/", 6), ResourcePerCategoryBase.CreateResourcePerCategory(1, 2),
				ResourceTypeBase.CreateResourceType("link") };
			foreach (EntityBase entity in entities)
			{
				// With nothing accepted yet, cancelling must keep the entity Added and valid,
				// rather than blanking fields that required-field rules would then reject.
				entity.CancelChanges();
				Assert.Equal(EntityState.Added, entity.EntityState);
				Assert.True(entity.IsValid);
			}
		}

		[Fact]
		public void RemovingFromListKeepsOnlySavedEntitiesAsDeleted()
		{
			Category saved = CategoryBase.CreateCategory(1, 10, null);
			saved.AcceptChanges();
			Category added = CategoryBase.CreateCategory(2, 20, null);
			TList<Category> list = new TList<Category>();
			list.Add(saved);
			list.Add(added);

			// Removing the saved, Unchanged entity moves it into DeletedItems and marks it
			// Deleted, so a later save can delete its row; the never-saved one is simply dropped.
			list.Remove(saved);
			list.Remove(added);

			Assert.Empty(list);
			Assert.Equal(new[] { saved }, list.DeletedItems);
			Assert.Equal(EntityState.Deleted, saved.EntityState);
		}

		[Fact]
		public void ListIsToldOfAChangeOnceAndNotWhileAnEditIsOpen()
		{
			Category category = CategoryBase.CreateCategory(1, 10, null);
			TList<Category> list = new TList<Category>();
			list.Add(category);
			int changes = 0;
			list.ListChanged += (s, e) => { if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged) changes++; };

			((System.ComponentModel.IEditableObject)category).BeginEdit();
			category.IdLabel = 11;
			((System.ComponentModel.IEditableObject)category).EndEdit();
			Assert.Equal(0, changes);

			// Outside an edit, one property change raises exactly one ItemChanged.
			category.IdLabel = 12;
			Assert.Equal(1, changes);
		}
	}

	/// <summary>
	/// Copies, clones, comparers and keys.
	/// </summary>
	public class EntityCopyAndKeyTests
	{
		[Fact]
		public void CopyIsEqualButIndependent()
		{
			Category category = CategoryBase.CreateCategory(1, 10, null);
			category.AcceptChanges();
			// The child is added after AcceptChanges, so Copy must carry both the child collection
			// and the Unchanged state.
			category.CategoryCollection.Add(CategoryBase.CreateCategory(2, 20, 1));

			Category copy = category.Copy();
			Assert.Equal(category, copy);
			Assert.Equal(EntityState.Unchanged, copy.EntityState);

			// Changing the copy and its child leaves the original at 10 and 20, so the copy does
			// not share the child objects.
			copy.IdLabel = 99;
			copy.CategoryCollection[0].IdLabel = 99;
			Assert.Equal(10, category.IdLabel);
			Assert.Equal(20, category.CategoryCollection[0].IdLabel);
		}

		[Fact]
		public void DeepCopyCopiesRelatedEntities()
		{
			Category category = CategoryBase.CreateCategory(1, 10, null);
			category.IdLabelSource = LocalizedNameBase.CreateLocalizedName("Arts", 1);

			Category copy = category.DeepCopy();
			// DeepCopy also copies the referenced label, so renaming it on the copy leaves "Arts"
			// on the original, and the two categories still compare equal.
			copy.IdLabelSource.Name = "Kunst";

			Assert.Equal(category, copy);
			Assert.Equal("Arts", category.IdLabelSource.Name);
		}

		[Fact]
		public void ComparerSortsListByChosenColumn()
		{
			TList<Import> rows = new TList<Import>();
			foreach (string title in new[] { "Music", "Arts", "Science" })
			{
				Import row = new Import();
				row.Title = title;
				rows.Add(row);
			}

			// The comparer sorts ascending by whichever column it is given, here Title.
			rows.Sort(new ImportComparer(ImportColumn.Title));

			Assert.Equal(new[] { "Arts", "Music", "Science" }, new[] { rows[0].Title, rows[1].Title, rows[2].Title });
		}

		[Fact]
		public void KeysAreEqualByValuesAndType()
		{
			Assert.Equal(new CategoryKey(5), new CategoryKey(5));
			Assert.NotEqual(new CategoryKey(5), new CategoryKey(6));
			// Keys of different entity types are not equal even when they hold the same value.
			Assert.False(new CategoryKey(5).Equals(new LanguageKey(5)));
			Assert.Equal(new ResourcePerCategoryKey(3, 7), new ResourcePerCategoryKey(3, 7));
			Assert.NotEqual(new ResourcePerCategoryKey(3, 7), new ResourcePerCategoryKey(3, 8));
		}

		[Fact]
		public void EntityKeyFollowsAndSetsTheEntity()
		{
			ResourcePerCategory link = new ResourcePerCategory();
			link.IdCategory = 3;
			link.IdResource = 7;
			Assert.Equal(new ResourcePerCategoryKey(3, 7), link.EntityId);

			// EntityId is live: setting a field on the key writes through to the entity's column.
			link.EntityId.IdResource = 8;
			Assert.Equal(8, link.IdResource);

			ResourcePerCategoryKey loaded = new ResourcePerCategoryKey();
			// ToDictionary and Load round-trip the key's values into a fresh key.
			loaded.Load(link.EntityId.ToDictionary());
			Assert.Equal(link.EntityId, loaded);
		}

		[Fact]
		public void FilterSplitsIntoItsConditionsAtEachKeyword()
		{
			Func<string, string[]> split = filter =>
			{
				Expressions expressions = new Expressions(filter);
				string[] texts = new string[expressions.Count];
				for (int i = 0; i < texts.Length; i++)
					texts[i] = expressions.Item(i).Text;
				return texts;
			};

			// Both "and" and "or" split the text, in any letter case, and the keywords themselves
			// are dropped from the conditions.
			Assert.Equal(new[] { "a=1", "b=2" }, split("a=1 and b=2"));
			Assert.Equal(new[] { "a=1", "b" }, split("a=1 OR b"));
			Assert.Equal(new[] { "a=1", "b=2", "c=3" }, split("a=1 AND b=2 or c=3"));
			Assert.Equal(new[] { "a=1 or b=2", "c=3" }, split("a=1 or b=2 and c=3"));
		}
	}
}
