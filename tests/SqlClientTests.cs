/*
 * Runs the SQL Server data providers through DataRepository against the database shared by the
 * "database" collection. It covers setting checks in Initialize, a full row cycle on languages, a
 * rolled-back transaction, the import post-processing that fills the main tables, and bulk inserts
 * over a one-connection pool. Most tests first call TruncateMainTables so that counts and ids
 * start from empty tables. Being in one xUnit collection keeps these tests from running in
 * parallel with each other.
 */
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Linq;
using obtenia.Data;
using obtenia.Data.SqlClient;
using obtenia.Entities;
using Xunit;

namespace obtenia.Tests
{
	/// <summary>
	/// The SQL Server provider as the program uses it through DataRepository, against the stand-in.
	/// </summary>
	[Collection("database")]
	public class SqlClientTests
	{
		/// <summary>
		/// Each case either drops a setting (value null) or names an unknown connection string, and
		/// the expected message holds the dropped key or, for the unknown name, "connection
		/// string".
		/// </summary>
		[Theory]
		[InlineData("useStoredProcedure", null)]
		[InlineData("providerInvariantName", null)]
		[InlineData("connectionStringName", "noSuchConnectionString")]
		public void InitializeRefusesAMissingSetting(string key, string value)
		{
			NameValueCollection config = new NameValueCollection();
			config.Add("connectionStringName", "netTiersConnectionString");
			config.Add("providerInvariantName", "System.Data.SqlClient");
			config.Add("useStoredProcedure", "false");
			// Removing before adding replaces the value, since NameValueCollection.Add on an
			// existing key would keep both values joined.
			config.Remove(key);
			if (value != null)
				config.Add(key, value);

			var error = Assert.Throws<ProviderException>(() => new SqlNetTiersProvider().Initialize("SqlNetTiersProvider", config));
			Assert.Contains(value == null ? key : "connection string", error.Message);
		}

		[Fact]
		public void LanguageRowsAreInsertedReadUpdatedPagedFoundAndDeleted()
		{
			DataRepository.ImportProvider.TruncateMainTables();
			var provider = DataRepository.LanguageProvider;
			Language[] languages = new[] { "Dutch", "French", "German" }.Select(n => new Language { Name = n }).ToArray();
			foreach (Language language in languages)
				Assert.True(provider.Insert(language));
			Language french = languages[1];
			// Insert writes the generated key back into each entity, so three distinct positive
			// ids show it happened for every row.
			Assert.Equal(3, languages.Select(l => l.Id).Where(id => id > 0).Distinct().Count());
			Assert.Equal("French", provider.GetById(french.Id).Name);

			french.Name = "Francais";
			Assert.True(provider.Update(french));
			Assert.Equal("Francais", provider.GetById(french.Id).Name);

			int count;
			// After the update the names are Dutch, Francais and German, so descending order gives
			// German, Francais, Dutch; page 1 of size 2 holds only Dutch, while count is still the
			// full 3.
			TList<Language> page = provider.GetPaged(null, "[name] DESC", 1, 2, out count);
			Assert.Equal(new[] { "Dutch" }, page.Select(l => l.Name));
			Assert.Equal(3, count);

			var filter = new ParameterizedSqlFilterBuilder<LanguageColumn>();
			filter.AppendLike(LanguageColumn.Name, "%an%");
			// "%an%" matches Francais and German but not Dutch, so count is 2, and page 0 of size
			// 1 in name order holds only Francais.
			TList<Language> found = provider.Find(null, filter, "[name]", 0, 1, out count);
			Assert.Equal(new[] { "Francais" }, found.Select(l => l.Name));
			Assert.Equal(2, count);

			Assert.True(provider.Delete(french.Id));
			Assert.Null(provider.GetById(french.Id));
			Assert.Equal(2, provider.GetAll().Count);
		}

		[Fact]
		public void ARolledBackTransactionLeavesNoRow()
		{
			Language language = new Language { Name = "Klingon" };
			TransactionManager transaction = DataRepository.Provider.CreateTransaction();
			transaction.BeginTransaction();
			DataRepository.LanguageProvider.Insert(transaction, language);
			// A read through the same transaction sees the uncommitted row.
			Assert.Equal("Klingon", DataRepository.LanguageProvider.GetById(transaction, language.Id).Name);

			transaction.Rollback();

			// This read runs without the transaction, so it finds the row only if the rollback
			// failed.
			Assert.Null(DataRepository.LanguageProvider.GetByName("Klingon"));
		}

		[Fact]
		public void PostProcessBuildsTheMainTablesAndTruncateEmptiesThem()
		{
			DataRepository.ImportProvider.TruncateMainTables();
			Import[] rows =
			{
				Import.CreateImport(10, 7, "Top/A", "A", null, null),
				Import.CreateImport(10, 1, "Top/A/B", null, null, null),
				Import.CreateImport(10, 6, "http://x/", null, null, null),
				Import.CreateImport(10, 2, "Top/W/B", null, "Deutsch", null),
				Import.CreateImport(11, 7, "Top/A/B", "", null, null),
				Import.CreateImport(11, 6, "http://x/", null, null, null),
				Import.CreateImport(11, 6, "http://x/", null, null, null),
				Import.CreateImport(12, 7, "Top/W/B", "B auf Deutsch", null, null),
			};
			foreach (Import row in rows)
				DataRepository.ImportProvider.Insert(row);

			DataRepository.ImportProvider.PostProcess();

			var imports = DataRepository.ImportProvider.GetAll();
			// After PostProcess, a row has a label id if and only if its type is 7.
			Assert.All(imports, i => Assert.Equal(i.Resourcetype == 7, i.IdLabel != null));
			var languages = DataRepository.LanguageProvider.GetAll();
			Assert.Equal(new[] { "Deutsch", "English" }, languages.Select(l => l.Name).OrderBy(n => n));
			var names = DataRepository.LocalizedNameProvider.GetAll();
			var categories = DataRepository.CategoryProvider.GetAll().OrderBy(c => c.Id).ToList();
			Assert.Equal(new[] { 10, 11, 12 }, categories.Select(c => c.Id));
			// Top/A/B sits under Top/A, so 11 gets parent 10, while Top/W has no category row, so
			// 12 gets none.
			Assert.Equal(new int?[] { null, 10, null }, categories.Select(c => c.ParentId));
			Assert.Equal(imports.Where(i => i.Resourcetype == 7).OrderBy(i => i.Catid).Select(i => (int)i.IdLabel), categories.Select(c => c.IdLabel));
			// The empty label of 11 falls back to its path, English is the default language, and
			// category 12 takes Deutsch from the type-2 row whose value matches its path.
			Assert.Equal(new[] { "A/English", "Top/A/B/English", "B auf Deutsch/Deutsch" }, categories.Select(c => names.Single(n => n.Id == c.IdLabel))
				.Select(n => n.Name + "/" + languages.Single(l => l.Id == n.IdLanguage).Name));

			var resources = DataRepository.ResourceProvider.GetAll().OrderBy(r => r.Id).ToList();
			Assert.Equal(new[] { rows[1].IdRow, rows[2].IdRow, rows[3].IdRow }, resources.Select(r => r.Id));
			Assert.Equal(new[] { "Top/A/B", "http://x/", "Top/W/B" }, resources.Select(r => r.Uri));
			Assert.Equal(new[] { 1, 6, 2 }, resources.Select(r => r.ResourceType));
			var links = DataRepository.ResourcePerCategoryProvider.GetAll();
			Assert.Equal(new[] { "10:" + rows[1].IdRow, "10:" + rows[2].IdRow, "10:" + rows[3].IdRow, "11:" + rows[2].IdRow }.OrderBy(s => s),
				links.Select(l => l.IdCategory + ":" + l.IdResource).OrderBy(s => s));

			DataRepository.ImportProvider.TruncateMainTables();

			Assert.Empty(DataRepository.ImportProvider.GetAll());
			Assert.Empty(DataRepository.LanguageProvider.GetAll());
			Assert.Empty(DataRepository.LocalizedNameProvider.GetAll());
			Assert.Empty(DataRepository.CategoryProvider.GetAll());
			Assert.Empty(DataRepository.ResourceProvider.GetAll());
			Assert.Empty(DataRepository.ResourcePerCategoryProvider.GetAll());
			// Truncation spares the resource type table and its seven rows.
			Assert.Equal(7, DataRepository.ResourceTypeProvider.GetAll().Count);
		}

		[Fact]
		public void BulkInsertsWithoutATransactionGiveTheirConnectionBack()
		{
			DataRepository.ImportProvider.TruncateMainTables();
			// A pool of one connection: a bulk copy that kept its own leaves none for the next one.
			string connection = System.Configuration.ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString
				+ ";Max Pool Size=1;Connect Timeout=5";
			const string invariant = "System.Data.SqlClient";
			// Every provider gets its own connection string and a null transaction, so each
			// BulkInsert opens and must release a connection from the one-slot pool.
			new SqlLanguageProvider(connection, false, invariant).BulkInsert(null, new TList<Language> { LanguageBase.CreateLanguage("English") });
			// The generated language id is read back so that the localized name can refer to it;
			// the inserts follow this reference order through category and link.
			int language = DataRepository.LanguageProvider.GetAll().Single().Id;
			new SqlLocalizedNameProvider(connection, false, invariant).BulkInsert(null, new TList<LocalizedName> { LocalizedNameBase.CreateLocalizedName("Arts", language) });
			int label = DataRepository.LocalizedNameProvider.GetAll().Single().Id;
			new SqlCategoryProvider(connection, false, invariant).BulkInsert(null, new TList<Category> { CategoryBase.CreateCategory(2, label, null) });
			new SqlResourceProvider(connection, false, invariant).BulkInsert(null, new TList<Resource> { ResourceBase.CreateResource(10, "http://www.example.org/", 6) });
			new SqlResourcePerCategoryProvider(connection, false, invariant).BulkInsert(null, new TList<ResourcePerCategory> { ResourcePerCategoryBase.CreateResourcePerCategory(2, 10) });
			new SqlImportProvider(connection, false, invariant).BulkInsert(null, new TList<Import> { ImportBase.CreateImport(2, 7, "Top/Arts", "Arts", null, null) });
			// A last insert after all six kinds of provider only gets a connection if every
			// earlier one was released in time.
			new SqlLanguageProvider(connection, false, invariant).BulkInsert(null, new TList<Language> { LanguageBase.CreateLanguage("French") });

			Assert.Equal(2, DataRepository.LanguageProvider.GetAll().Count);
			Assert.Equal(label, DataRepository.CategoryProvider.GetById(2).IdLabel);
			Assert.Equal(10, DataRepository.ResourcePerCategoryProvider.GetByIdCategory(2).Single().IdResource);
			Assert.Equal("Top/Arts", DataRepository.ImportProvider.GetAll().Single().Value);
		}
	}
}
