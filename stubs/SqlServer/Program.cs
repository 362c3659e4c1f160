// Stand-in for SQL Server: starts the TDS listener over a SQLite file after running the database script.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
	/// <summary>
	/// Usage: SqlServer.exe &lt;port&gt; &lt;script.sql&gt;. Runs the script's GO-separated batches on a
	/// new SQLite database, then serves TDS clients on 127.0.0.1:&lt;port&gt;, one thread each.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = int.Parse(args[0]);
			string path = Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + port + ".db");
			foreach (string f in new string[] { path, path + "-wal", path + "-shm" })
				File.Delete(f);
			Session.ConnectionString = "Data Source=" + path + ";Version=3;Default Timeout=60";
			using (Session script = new Session())
			{
				script.Run("PRAGMA journal_mode=WAL");
				string[] batches = System.Text.RegularExpressions.Regex.Split(File.ReadAllText(args[1]), @"^[ \t]*GO[ \t]*\r?$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				foreach (string batch in batches)
				{
					try { script.RunBatch(batch, new Scope()); }
					catch (Exception ex)
					{
						Console.Error.WriteLine("script error: " + ex.Message + "\n" + batch);
						return 1;
					}
				}
			}
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("listening on 127.0.0.1:" + port);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(new TdsConnection(client).Run) { IsBackground = true }.Start();
			}
		}
	}
}
