using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace obtenia.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in (stubs/SqlServer) on the port that App.config names, with the
	/// project's database script, once for every test class of the "database" collection.
	/// </summary>
	public sealed class StandInServer : IDisposable
	{
		private readonly Process _process;

		public StandInServer()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "obtenia.sln")))
				root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
			var builder = new System.Data.SqlClient.SqlConnectionStringBuilder(
				System.Configuration.ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString);
			string port = builder.DataSource.Substring(builder.DataSource.IndexOf(',') + 1);
			var info = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"",
				Path.Combine(root, "stubs/SqlServer/bin/Debug/net48/SqlServer.exe"), port,
				Path.Combine(root, "003_obteniaDataSqlClient/obtenia.sql")));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			_process = Process.Start(info);
			string line;
			while ((line = _process.StandardOutput.ReadLine()) != null && !line.Contains("listening"))
			{
			}
			if (line == null)
				throw new InvalidOperationException("the SQL Server stand-in did not start");
			// Keeps reading what it prints, so that a full pipe never blocks it.
			new System.Threading.Thread(() => _process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			_process.Kill();
			_process.WaitForExit();
		}
	}

	[CollectionDefinition("database")]
	public class DatabaseCollection : ICollectionFixture<StandInServer>
	{
	}
}
