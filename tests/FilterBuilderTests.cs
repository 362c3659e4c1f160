/*
 * Checks the text the filter builders produce. Plain filter classes put quoted values straight
 * into the clause, while query classes put numbered parameters in the clause and carry each value
 * with a database type. A first constructor flag set to true compares in upper case, and a second
 * flag set to false joins conditions with OR instead of AND.
 */
using System.Data;
using obtenia.Data;
using obtenia.Entities;
using Xunit;

namespace obtenia.Tests
{
	/// <summary>
	/// The where clauses and parameters that the filter builders hand to Find and GetPaged.
	/// </summary>
	public class FilterBuilderTests
	{
		[Fact]
		public void FiltersJoinConditionsWithAndByDefault()
		{
			ImportFilters filters = new ImportFilters();
			// Values are passed as strings and quoted even for a numeric column; with no
			// constructor flags, conditions are joined with AND.
			filters.AppendEquals(ImportColumn.Catid, "3");
			filters.AppendEquals(ImportColumn.Language, "English");

			Assert.Equal("catid = '3' AND language = 'English'", filters.ToString());
		}

		[Fact]
		public void FiltersJoinWithOrAndQuoteTheValues()
		{
			LocalizedNameFilters filters = new LocalizedNameFilters(false, false);
			// The apostrophe is doubled in the output, so the literal stays inside its quotes.
			filters.AppendLike(LocalizedNameColumn.Name, "O'Brien%");
			filters.AppendEquals(LocalizedNameColumn.IdLanguage, "1");

			Assert.Equal("name LIKE 'O''Brien%' OR idLanguage = '1'", filters.ToString());
		}

		[Fact]
		public void FiltersIgnoringCaseCompareInUpperCase()
		{
			ResourceFilters filters = new ResourceFilters(true);
			filters.AppendEquals(ResourceColumn.Uri, "http://a.org/");

			Assert.Equal("UPPER(uri) = UPPER('http://a.org/')", filters.ToString());
		}

		[Fact]
		public void QueryGathersTypedParametersUnderItsExpression()
		{
			CategoryWithLocalizedNameQuery query = new CategoryWithLocalizedNameQuery();
			query.AppendEquals(CategoryWithLocalizedNameColumn.LocalizedName, "Arts");
			query.AppendEquals(CategoryWithLocalizedNameColumn.IdLanguage, "2");

			SqlFilterParameterCollection parameters = query.GetParameters();

			// Parameters are numbered from @Param0 in append order, and the column decides the
			// type, so the string "2" becomes the Int32 value 2.
			Assert.Equal("LocalizedName = @Param0 AND idLanguage = @Param1", parameters.FilterExpression);
			Assert.Equal(2, parameters.Count);
			Assert.Equal("@Param0", parameters[0].Name);
			Assert.Equal(DbType.String, parameters[0].DbType);
			Assert.Equal("Arts", parameters[0].GetValue());
			Assert.Equal("@Param1", parameters[1].Name);
			Assert.Equal(DbType.Int32, parameters[1].DbType);
			Assert.Equal(2, parameters[1].GetValue());
		}

		[Fact]
		public void QueryIgnoringCaseWithOrKeepsValuesOutOfTheClause()
		{
			ResourceTypeQuery query = new ResourceTypeQuery(true, false);
			query.AppendLike(ResourceTypeColumn.Name, "link%");
			query.AppendEquals(ResourceTypeColumn.Name, "O'Topic");

			SqlFilterParameterCollection parameters = query.GetParameters();

			// Even with UPPER and OR, the apostrophe value stays in the parameter and never enters
			// the clause text.
			Assert.Equal("UPPER(name) LIKE UPPER(@Param0) OR UPPER(name) = UPPER(@Param1)", parameters.FilterExpression);
			Assert.Equal("link%", parameters[0].GetValue());
			Assert.Equal("O'Topic", parameters[1].GetValue());
		}
	}
}
