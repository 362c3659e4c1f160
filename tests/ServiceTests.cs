/*
 * Runs each service against the real database through the same public methods its callers use.
 * These are inserts through the Create factories, reads by key, foreign key and link table,
 * paging, Find, Save, DeepSave and DeepLoad. The constructor empties the main tables before every
 * test, and AddCategories creates the language and label rows that categories reference. Later
 * tests check that invalid entities are refused before any write and that a failing list insert
 * rolls back. Another checks that import post-processing turns staged rows into categories,
 * labels, resources and links.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using obtenia.Data;
using obtenia.Entities;
using Xunit;

namespace obtenia.Tests
{
	/// <summary>
	/// The service layer as its callers use it: one test per service job, then the validation,
	/// transaction and deep save branches the services rest on. Each test begins on empty tables.
	/// </summary>
	[Collection("database")]
	public class ServiceTests
	{
		public ServiceTests()
		{
			// xUnit creates one instance per fact, so this runs before every test; the seeded
			// resource type rows survive it, as checked further down.
			new ImportService().TruncateMainTables();
		}

		/// <summary>
		/// Inserts a language, a label in it and the categories (id, parent id) under that label.
		/// </summary>
		private static LocalizedName AddCategories(string label, params int?[][] categories)
		{
			// The language comes first, then the label, then the categories, since each row
			// references the id of the one before; Insert writes the generated Id back into the
			// entity.
			Language language = LanguageServiceBase.CreateLanguage("English");
			new LanguageService().Insert(language);
			LocalizedName name = LocalizedNameServiceBase.CreateLocalizedName(label, language.Id);
			new LocalizedNameService().Insert(name);
			foreach (int?[] c in categories)
				new CategoryService().Insert(CategoryServiceBase.CreateCategory(c[0].Value, name.Id, c[1]));
			return name;
		}

		[Fact]
		public void CategoryServiceReadsByParentAndUpdatesAndDeletes()
		{
			AddCategories("Top", new int?[] { 1, null }, new int?[] { 2, 1 }, new int?[] { 3, 1 }, new int?[] { 4, 2 });
			var service = new CategoryService();

			Assert.Equal(new[] { 2, 3 }, service.GetByParentId(1).Select(c => c.Id).OrderBy(i => i));
			Category moved = service.GetById(4);
			// Moving category 4 from under 2 to under 1 means GetByParentId(1) then returns three
			// children.
			moved.ParentId = 1;
			Assert.True(service.Update(moved));
			Assert.Equal(new[] { 2, 3, 4 }, service.GetByParentId(1).Select(c => c.Id).OrderBy(i => i));
			Assert.True(service.Delete(3));
			// GetById returns null for a missing row rather than throwing.
			Assert.Null(service.GetById(3));
		}

		[Fact]
		public void ResourceServiceReadsTheResourcesOfACategory()
		{
			AddCategories("Top", new int?[] { 1, null }, new int?[] { 2, null });
			var resources = new ResourceService();
			resources.Insert(ResourceServiceBase.CreateResource(10, "http://a.example/", (int)ResourceTypeList.related));
			resources.Insert(ResourceServiceBase.CreateResource(11, "http://b.example/", (int)ResourceTypeList.editor));
			resources.Insert(ResourceServiceBase.CreateResource(12, "http://c.example/", (int)ResourceTypeList.related));
			var links = new ResourcePerCategoryService();
			links.Insert(ResourcePerCategoryServiceBase.CreateResourcePerCategory(1, 10));
			links.Insert(ResourcePerCategoryServiceBase.CreateResourcePerCategory(1, 11));
			links.Insert(ResourcePerCategoryServiceBase.CreateResourcePerCategory(2, 12));

			// The read goes through the link table, so category 1 gets resources 10 and 11
			// whatever their types.
			Assert.Equal(new[] { 10, 11 }, resources.GetByIdCategoryFromResourcePerCategory(1).Select(r => r.Id).OrderBy(i => i));
			Assert.Equal("http://c.example/", resources.GetByIdCategoryFromResourcePerCategory(2).Single().Uri);
		}

		[Fact]
		public void ResourcePerCategoryServiceLinksAndUnlinks()
		{
			AddCategories("Top", new int?[] { 1, null }, new int?[] { 2, null });
			new ResourceService().Insert(ResourceServiceBase.CreateResource(10, "http://a.example/", (int)ResourceTypeList.related));
			var links = new ResourcePerCategoryService();
			links.Insert(ResourcePerCategoryServiceBase.CreateResourcePerCategory(1, 10));
			links.Insert(ResourcePerCategoryServiceBase.CreateResourcePerCategory(2, 10));

			Assert.Equal(new[] { 1, 2 }, links.GetByIdResource(10).Select(l => l.IdCategory).OrderBy(i => i));
			// The composite key is passed as category id, then resource id.
			Assert.True(links.Delete(1, 10));
			Assert.Null(links.GetByIdCategoryIdResource(1, 10));
			Assert.NotNull(links.GetByIdCategoryIdResource(2, 10));
		}

		[Fact]
		public void LanguageServiceGivesIdentitiesAndPagesByName()
		{
			var service = new LanguageService();
			foreach (string name in new[] { "German", "English", "French" })
				service.Insert(LanguageServiceBase.CreateLanguage(name));

			Language french = service.GetByName("French");
			Assert.Equal("French", service.GetById(french.Id).Name);
			int total;
			// With name order and both numbers set to 1, the second name alphabetically, French,
			// is returned, while total still counts all three rows.
			var page = service.GetPaged("", "name", 1, 1, out total);
			Assert.Equal(3, total);
			Assert.Equal("French", page.Single().Name);
		}

		[Fact]
		public void LocalizedNameServiceFindsAndSavesNames()
		{
			// With no categories given, AddCategories only creates the language and an "Arts"
			// label.
			LocalizedName arts = AddCategories("Arts");
			var service = new LocalizedNameService();
			service.Insert(LocalizedNameServiceBase.CreateLocalizedName("Music", arts.IdLanguage));

			Assert.Equal(2, service.GetByIdLanguage(arts.IdLanguage).Count);
			// Find takes the raw where-clause text.
			LocalizedName music = service.Find("name = 'Music'").Single();
			music.Name = "Musique";
			// The found entity is not new, so Save updates it, and the new name is read back.
			service.Save(music);
			Assert.Equal("Musique", service.GetById(music.Id).Name);
		}

		[Fact]
		public void ResourceTypeServiceServesTheSevenSeededRows()
		{
			var service = new ResourceTypeService();

			// The seeded type rows are expected to match the ResourceTypeList names in id order.
			Assert.Equal(Enum.GetNames(typeof(ResourceTypeList)), service.GetAll().OrderBy(t => t.Id).Select(t => t.Name));
			Assert.Equal((int)ResourceTypeList.topic, service.GetByName("topic").Id);
		}

		[Fact]
		public void ImportServicePostProcessesAndTruncates()
		{
			var service = new ImportService();
			var rows = new TList<Import>();
			rows.Add(ImportServiceBase.CreateImport(10, 7, "Top/A", "A", null, null));
			rows.Add(ImportServiceBase.CreateImport(10, 1, "Top/A/B", null, null, null));
			// Catids 10 and 11 both stage the value Top/X, which must become one resource linked
			// to both.
			rows.Add(ImportServiceBase.CreateImport(10, 6, "Top/X", null, null, null));
			rows.Add(ImportServiceBase.CreateImport(11, 7, "Top/A/B", "", null, null));
			rows.Add(ImportServiceBase.CreateImport(11, 6, "Top/X", null, null, null));
			service.Insert(rows);
			service.PostProcess();

			var categories = new CategoryService().GetAll().OrderBy(c => c.Id).ToList();
			// Catid 11 ends up under catid 10, which has no parent.
			Assert.Equal(new int?[] { null, 10 }, categories.Select(c => c.ParentId));
			// The empty title falls back to the path for the label, as in the importer test.
			Assert.Equal("Top/A/B", new LocalizedNameService().GetById(categories[1].IdLabel).Name);
			Resource x = new ResourceService().GetByResourceType((int)ResourceTypeList.related).Single();
			// The resource id is the IdRow of catid 10's Top/X row.
			Assert.Equal(service.GetByCatid(10).Single(r => r.Value == "Top/X").IdRow, x.Id);
			Assert.Equal(new[] { 10, 11 }, new CategoryService().GetByIdResourceFromResourcePerCategory(x.Id).Select(c => c.Id).OrderBy(i => i));

			service.TruncateMainTables();
			// Truncation empties the staged rows, categories and languages but keeps the seven
			// resource types.
			Assert.Empty(service.GetAll());
			Assert.Empty(new CategoryService().GetAll());
			Assert.Empty(new LanguageService().GetAll());
			Assert.Equal(7, new ResourceTypeService().GetAll().Count);
		}

		[Fact]
		public void CategoryWithLocalizedNameServiceReadsTheView()
		{
			AddCategories("Top/Arts", new int?[] { 1, null }, new int?[] { 2, 1 });

			// Get takes a where clause and an order; the view row carries the category's parent,
			// label text and label language.
			CategoryWithLocalizedName row = new CategoryWithLocalizedNameService().Get("id = 2", "").Single();
			Assert.Equal(1, row.ParentId);
			Assert.Equal("Top/Arts", row.LocalizedName);
			Assert.Equal("English", row.LanguageName);
			Assert.Equal(2, new CategoryWithLocalizedNameService().GetAll().Count);
		}

		[Fact]
		public void AnInvalidEntityIsRefusedAndNothingIsWritten()
		{
			var service = new LanguageService();
			Language unnamed = new Language();
			unnamed.Name = null;
			// Validation fails before any database call, so EntityNotValidException is thrown.
			Assert.Throws<EntityNotValidException>(() => service.Insert(unnamed));

			var list = new TList<Language>();
			list.Add(LanguageServiceBase.CreateLanguage("English"));
			list.Add(unnamed);
			// One invalid entity stops the whole list insert, so the valid English row is not
			// written either.
			Assert.Throws<EntityNotValidException>(() => service.Insert(list));
			Assert.Empty(service.GetAll());
		}

		[Fact]
		public void AFailingInsertRollsBackItsOwnTransaction()
		{
			LocalizedName label = AddCategories("Top");
			var list = new TList<Category>();
			list.Add(CategoryServiceBase.CreateCategory(20, label.Id, null));
			// The duplicate id makes the second insert fail, and the list insert's transaction
			// undoes the first as well, so id 20 is absent afterwards.
			list.Add(CategoryServiceBase.CreateCategory(20, label.Id, null));

			Assert.Throws<SqlException>(() => new CategoryService().Insert(list));
			Assert.Null(new CategoryService().GetById(20));
		}

		[Fact]
		public void DeepSaveWritesTheChildrenAndDeepLoadReadsThemBack()
		{
			LocalizedName label = AddCategories("Top");
			Category root = CategoryServiceBase.CreateCategory(30, label.Id, null);
			// The children are created with no parent; DeepSave is expected to give them ParentId
			// 30, as the last assertion checks.
			root.CategoryCollection.Add(CategoryServiceBase.CreateCategory(31, label.Id, null));
			root.CategoryCollection.Add(CategoryServiceBase.CreateCategory(32, label.Id, null));
			var service = new CategoryService();
			Assert.True(service.DeepSave(root));

			Category loaded = service.GetById(30);
			// GetById returns the row without children; DeepLoad fills CategoryCollection with the
			// categories whose parent is 30.
			service.DeepLoad(loaded);
			Assert.Equal(new[] { 31, 32 }, loaded.CategoryCollection.Select(c => c.Id).OrderBy(i => i));
			Assert.Equal(new int?[] { 30, 30 }, loaded.CategoryCollection.Select(c => c.ParentId));
		}
	}
}
