#region Using Directives
using System;
using System.Data;

using obtenia.Entities;
using obtenia.Data;
#endregion

namespace obtenia.Data.Bases
{
	///<summary>
	/// provide the base class for the the <c>CategoryWithLocalizedName</c> view.
	///</summary>
	public abstract class CategoryWithLocalizedNameProviderBase : EntityViewProviderBase<CategoryWithLocalizedName>
	{
		#region Fill

		/// <summary>
		///	Fills a VList&lt;CategoryWithLocalizedName&gt; with the rows <paramref name="start"/> to
		///	<paramref name="start"/> + <paramref name="pageLength"/> of a DataReader.
		///</summary>
		public static VList<CategoryWithLocalizedName> Fill(IDataReader reader, VList<CategoryWithLocalizedName> rows, int start, int pageLength)
		{
			for (int i = 0; i < start; i++)
				if (!reader.Read()) return rows;

			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break;

				CategoryWithLocalizedName c = new CategoryWithLocalizedName();
				c.Id = (int)reader["id"];
				c.IdLabel = (int)reader["idLabel"];
				c.ParentId = (reader.IsDBNull(reader.GetOrdinal("parentId")))?null:(int?)reader["parentId"];
				c.LocalizedName = (string)reader["LocalizedName"];
				c.IdLanguage = (int)reader["idLanguage"];
				c.LanguageName = (string)reader["LanguageName"];
				c.AcceptChanges();
				rows.Add(c);
			}
			return rows;
		}

		#endregion
	}
}
