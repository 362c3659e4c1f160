/*
 * Walks through the services in order: it inserts a language, a localized name, categories 1 and
 * 2, resource 10 and a link between category 2 and resource 10. It then prints the children of
 * category 1, every row of the category view and the resources of category 2. Last, it inserts a
 * language with a null name inside a try block and prints the caught exception's message and the
 * entity's Error text.
 */
using System;

using obtenia;
using obtenia.Entities;

namespace obtenia.Examples
{
	/// <summary>
	/// Adds a small category tree through the services, reads it back and shows an insert
	/// that validation refuses.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			Language language = new Language();
			language.Name = "English";
			new LanguageService().Insert(language);
			Console.WriteLine("Language {0}: {1}", language.Id, language.Name);

			LocalizedName label = LocalizedNameServiceBase.CreateLocalizedName("Top/Arts", language.Id);
			new LocalizedNameService().Insert(label);
			Console.WriteLine("LocalizedName {0}: {1}", label.Id, label.Name);

			CategoryService categories = new CategoryService();
			// The literal ids 1, 2 and 10 used by these inserts are the same ones the queries
			// below look up, so a change to one must be made to both.
			categories.Insert(CategoryServiceBase.CreateCategory(1, label.Id, null));
			categories.Insert(CategoryServiceBase.CreateCategory(2, label.Id, 1));

			new ResourceService().Insert(ResourceServiceBase.CreateResource(10, "http://www.example.org/", (int)ResourceTypeList.related));
			new ResourcePerCategoryService().Insert(ResourcePerCategoryServiceBase.CreateResourcePerCategory(2, 10));

			foreach (Category child in categories.GetByParentId(1))
			{
				Console.WriteLine("Child of 1: category {0} (label {1})", child.Id, child.IdLabel);
			}
			foreach (CategoryWithLocalizedName row in new CategoryWithLocalizedNameService().GetAll())
			{
				Console.WriteLine("View: category {0}, parent {1}, name {2} ({3})", row.Id, row.ParentId, row.LocalizedName, row.LanguageName);
			}
			foreach (Resource resource in new ResourceService().GetByIdCategoryFromResourcePerCategory(2))
			{
				Console.WriteLine("Resource of 2: {0} {1} (type {2})", resource.Id, resource.Uri, resource.ResourceType);
			}

			// Name is set to null on purpose, to show the insert that is refused below.
			Language unnamed = new Language();
			unnamed.Name = null;
			try
			{
				new LanguageService().Insert(unnamed);
			}
			catch (EntityNotValidException ex)
			{
				Console.WriteLine("Refused: {0}", ex.Message);
				Console.WriteLine("Broken rules: {0}", unnamed.Error);
			}
		}
	}
}
