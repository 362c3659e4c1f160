using System;
using System.Data.Common;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using obtenia.Entities;

namespace obtenia.Data.SqlClient
{
	/// <summary>
	/// Builds the commands of the Sql*Provider classes: either a call of the stored procedure, or
	/// its body, read from the embedded Procedures.xml, run as inline text.
	/// </summary>
	public static class StoredProcedureProvider
	{
		#region Private Members

		/// <summary>
		/// The procedures of the embedded Procedures.xml, loaded once.
		/// </summary>
		private static readonly Procedure[] procedures = LoadProcedures();

		#endregion

		#region Methods

		/// <summary>
		/// Gets a command that runs the named procedure.
		/// </summary>
		/// <param name="database">The database that creates the command.</param>
		/// <param name="commandName">The procedure name, for example "dbo.usp_Language_GetById".</param>
		/// <param name="useStoredProcedure"><c>true</c> to call the stored procedure; <c>false</c> to run its body as text.</param>
		/// <returns>The command, without parameters.</returns>
		public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure)
		{
			if (useStoredProcedure)
			{
				return database.GetStoredProcCommand(commandName);
			}

			return database.GetSqlStringCommand(GetProcedureBody(commandName));
		}

		/// <summary>
		/// Gets a text command from the template body of a *_Find_Dynamic procedure, completed with
		/// the filter's where clause, the sort order and the page. The filter values stay
		/// parameters, which the caller adds under the names the filter gives them.
		/// </summary>
		/// <param name="database">The database that creates the command.</param>
		/// <param name="commandName">The procedure name, for example "dbo.usp_Language_Find_Dynamic".</param>
		/// <param name="columnEnum">The column enum of the entity; its first column is the default sort order.</param>
		/// <param name="parameters">The filter parameters and their expression.</param>
		/// <param name="orderBy">The sort order, or null or empty for the default one.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>The command, without parameters.</returns>
		public static DbCommand GetCommandWrapper(Database database, string commandName, Type columnEnum, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength)
		{
			string where = string.IsNullOrEmpty(parameters.FilterExpression) ? string.Empty : " WHERE " + parameters.FilterExpression;

			if (string.IsNullOrEmpty(orderBy))
			{
				orderBy = "[" + EntityHelper.GetAttribute<ColumnEnumAttribute>((Enum) Enum.GetValues(columnEnum).GetValue(0)).Name + "]";
			}

			string body = GetProcedureBody(commandName)
				.Replace("##WHERE##", where)
				.Replace("##ORDERBY##", orderBy)
				.Replace("##START##", start.ToString())
				.Replace("##PAGELENGTH##", pageLength.ToString());

			return database.GetSqlStringCommand(body);
		}

		/// <summary>
		/// Gets the body of the named procedure, or null when Procedures.xml does not hold it.
		/// </summary>
		private static string GetProcedureBody(string commandName)
		{
			foreach (Procedure procedure in procedures)
			{
				if (procedure.Name == commandName)
				{
					return procedure.Body;
				}
			}

			return null;
		}

		/// <summary>
		/// Reads the procedures from the embedded resource "obtenia.Data.SqlClient.Procedures.xml".
		/// </summary>
		private static Procedure[] LoadProcedures()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Procedure[]), new XmlRootAttribute("procedures"));

			using (Stream stream = typeof(StoredProcedureProvider).Assembly.GetManifestResourceStream("obtenia.Data.SqlClient.Procedures.xml"))
			{
				return (Procedure[]) serializer.Deserialize(stream);
			}
		}

		#endregion
	}
}
