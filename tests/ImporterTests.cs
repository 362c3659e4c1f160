/*
 * Runs the importer's Process entry point on a small RDF dump written to disk, then reads the
 * filled tables back through DataRepository. The dump holds three topics. Arts carries every kind
 * of link element, Music has an empty title and shares a related link with Arts, and a French
 * topic is the target of Arts's altlang link. Variants of the dump drop a catid or the empty title
 * to check refusal and recovery, and one test reads a hand-written import file straight through
 * the XML data reader. The database collection keeps these tests from running alongside the
 * service tests.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml;
using obtenia.Data;
using obtenia.Entities;
using Obtenia.Importer;
using Xunit;

namespace obtenia.Tests
{
	/// <summary>
	/// Runs the import as the program does, on a small RDF written here.
	/// </summary>
	[Collection("database")]
	public class ImporterTests
	{
		private const string Rdf = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<RDF xmlns:r=""http://www.w3.org/TR/RDF/"" xmlns:d=""http://purl.org/dc/elements/1.0/"" xmlns=""http://dmoz.org/rdf/"">
<Topic r:id=""Top/Arts"">
  <catid>2</catid>
  <d:Title>Arts</d:Title>
  <narrow r:resource=""Top/Arts/Music""/>
  <symbolic r:resource=""Sound:Top/Arts/Music""/>
  <related r:resource=""Top/Shopping""/>
  <altlang r:resource=""French:Top/World/Francais/Arts""/>
  <editor r:resource=""bob""/>
  <newsgroup r:resource=""news:rec.arts.misc""/>
</Topic>
<Topic r:id=""Top/Arts/Music"">
  <catid>3</catid>
  <d:Title></d:Title>
  <lastUpdate>2001-01-01</lastUpdate>
  <related r:resource=""Top/Shopping""/>
</Topic>
<Topic r:id=""Top/World/Francais/Arts"">
  <catid>4</catid>
  <d:Title>Arts en francais</d:Title>
</Topic>
</RDF>";

		/// <summary>
		/// Writes the RDF into its own output folder, which the importer's OutputPath setting is
		/// pointed at (the test host does not read the importer's applicationSettings).
		/// </summary>
		private static Uri WriteRdf(string folder, string text)
		{
			// Each test passes its own folder name, so their files do not overwrite each other.
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
			Directory.CreateDirectory(path);
			// The Settings type is looked up by name in the assembly that holds DBHelper, and its
			// static Default instance is read through reflection.
			var settings = (ApplicationSettingsBase)typeof(DBHelper).Assembly
				.GetType("Obtenia.Importer.Properties.Settings").GetProperty("Default").GetValue(null);
			settings["OutputPath"] = path;
			// Resets the current directory so relative paths resolve the same way in every test.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			File.WriteAllText(Path.Combine(path, "structure.rdf"), text);
			return new Uri(Path.Combine(path, "structure.rdf"));
		}

		[Fact]
		public void ProcessFillsTheTablesFromTheRdf()
		{
			DBHelper.Process(WriteRdf("import", Rdf));

			// Ten import rows are expected for three topics and their link elements.
			Assert.Equal(10, DataRepository.ImportProvider.GetAll().Count);
			var languages = DataRepository.LanguageProvider.GetAll();
			Assert.Equal(new[] { "English", "French" }, languages.Select(l => l.Name).OrderBy(n => n));
			var names = DataRepository.LocalizedNameProvider.GetAll();
			var categories = DataRepository.CategoryProvider.GetAll().OrderBy(c => c.Id).ToList();
			Assert.Equal(new[] { 2, 3, 4 }, categories.Select(c => c.Id));
			// Music ends up under Arts, while Arts and the French topic have no parent.
			Assert.Equal(new int?[] { null, 2, null }, categories.Select(c => c.ParentId));
			Func<int, LocalizedName> label = id => names.Single(n => n.Id == categories.Single(c => c.Id == id).IdLabel);
			Assert.Equal("Arts", label(2).Name);
			// Music's empty title falls back to its topic path as the label.
			Assert.Equal("Top/Arts/Music", label(3).Name);
			// Only catid 4, the target of Arts's French altlang link, gets a French label; the
			// others are English.
			Assert.Equal("French", languages.Single(l => l.Id == label(4).IdLanguage).Name);
			Assert.Equal("English", languages.Single(l => l.Id == label(2).IdLanguage).Name);

			var resources = DataRepository.ResourceProvider.GetAll();
			// The related link to Top/Shopping appears under both Arts and Music but becomes a
			// single resource with two category links, hence six resources and seven links.
			Assert.Equal(6, resources.Count);
			var shopping = resources.Single(r => r.Uri == "Top/Shopping");
			Assert.Equal((int)ResourceTypeList.related, shopping.ResourceType);
			var links = DataRepository.ResourcePerCategoryProvider.GetAll();
			Assert.Equal(7, links.Count);
			Assert.Equal(new[] { 2, 3 }, links.Where(l => l.IdResource == shopping.Id).Select(l => l.IdCategory).OrderBy(i => i));
		}

		[Fact]
		public void ATopicWhoseFirstChildIsNotItsCatidIsRefused()
		{
			// Without Music's catid, its first child element is the Title, which the reader
			// refuses with an XmlException.
			Uri rdf = WriteRdf("nocatid", Rdf.Replace("<catid>3</catid>", ""));
			var error = Assert.Throws<XmlException>(() => DBHelper.Process(rdf));
			Assert.Contains("there should be a <catid> element", error.Message);
		}

		[Fact]
		public void ATopicWithoutTitleKeepsTheNextTopic()
		{
			// With Music's title element removed entirely, the reader must not skip past the next
			// topic; catid 4 and its title still load.
			DBHelper.Process(WriteRdf("notitle", Rdf.Replace("<d:Title></d:Title>", "")));

			var categories = DataRepository.CategoryProvider.GetAll();
			Assert.Equal(new[] { 2, 3, 4 }, categories.Select(c => c.Id).OrderBy(i => i));
			var names = DataRepository.LocalizedNameProvider.GetAll();
			Assert.Equal("Top/Arts/Music", names.Single(n => n.Id == categories.Single(c => c.Id == 3).IdLabel).Name);
			Assert.Equal("Arts en francais", names.Single(n => n.Id == categories.Single(c => c.Id == 4).IdLabel).Name);
		}

		[Fact]
		public void ImportRowsSkipChildElementsTheyDoNotKnow()
		{
			// Unknown elements (note, extra) sit before and between known ones and are expected to
			// be skipped; the second row has no value and reads as empty.
			Uri file = WriteRdf("unknown", "<ROOT><Import><idRow>1</idRow><note>old</note><catid>2</catid><extra/>"
				+ "<value>Top/Arts</value></Import><Import><idRow>2</idRow><catid>3</catid></Import></ROOT>");
			var rows = new System.Collections.Generic.List<string>();
			using (XmlImportDataReader reader = new XmlImportDataReader(file.LocalPath))
			{
				System.Data.IDataReader data = reader;
				while (reader.Read())
					rows.Add(data.GetValue(0) + " " + data.GetValue(1) + " " + data.GetValue(3));
			}
			Assert.Equal(new[] { "1 2 Top/Arts", "2 3 " }, rows);
		}
	}
}
