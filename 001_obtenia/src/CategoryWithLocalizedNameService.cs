using System;
using System.Data.SqlClient;

using obtenia;
using obtenia.Entities;
using obtenia.Data;
using obtenia.Data.Bases;

namespace obtenia
{
    /// <summary>
    /// Represents a business service for object of type 'CategoryWithLocalizedName'.
    /// </summary>
	[CLSCompliant(true)]
    public class CategoryWithLocalizedNameService : obtenia.CategoryWithLocalizedNameServiceBase
    {
	}
}
