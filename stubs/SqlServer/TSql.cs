// Stand-in for SQL Server: runs the T-SQL that the project sends, rewritten for SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
	/// <summary>A T-SQL token: w word, v @variable, s string literal, n number, q [quoted] name, p punctuation.</summary>
	public class Tok
	{
		public char K;
		public string T;
		public Tok(char k, string t) { K = k; T = t; }
		public bool Is(string word) { return K == 'w' && string.Equals(T, word, StringComparison.OrdinalIgnoreCase); }
		public override string ToString() { return T; }
	}

	/// <summary>A T-SQL variable: declared type and value (long, string, double, byte[] or null).</summary>
	public class Var
	{
		public string Type;
		public object Value;
		public Var(string type, object value) { Type = type.ToLowerInvariant(); Value = Coerce(Type, value); }
		public static object Coerce(string type, object v)
		{
			if (v == null || v is DBNull) return null;
			if (v is bool) v = (bool)v ? 1L : 0L;
			// A char or varchar variable keeps the whole string here, while SQL Server cuts it to
			// the declared length, so varchar(3) set to 'abcdef' holds 'abc' there.
			if (type.Contains("char") || type.Contains("text")) return Convert.ToString(v, CultureInfo.InvariantCulture);
			// A bit variable keeps any integer here, so 5 stays 5, while SQL Server stores 1 for
			// every nonzero value.
			if (type.Contains("int") || type == "bit") return Convert.ToInt64(v, CultureInfo.InvariantCulture);
			return v;
		}
	}

	/// <summary>Variables of one batch, procedure or sp_executesql call.</summary>
	public class Scope
	{
		public Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
		public bool NoCount;
	}

	/// <summary>A procedure made by CREATE PROCEDURE: its parameters and body.</summary>
	public class Proc
	{
		public List<KeyValuePair<string, List<Tok>>> Params = new List<KeyValuePair<string, List<Tok>>>();
		public List<List<Tok>> Body;
	}

	/// <summary>An error to send to the client as an ERROR token.</summary>
	public class TSqlException : Exception
	{
		public TSqlException(string message) : base(message) { }
	}

	[SqliteFunction(Name = "concat", Arguments = -1, FuncType = FunctionType.Scalar)]
	public class ConcatFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			StringBuilder sb = new StringBuilder();
			foreach (object a in args) if (a != null && !(a is DBNull)) sb.Append(Convert.ToString(a, CultureInfo.InvariantCulture));
			return sb.ToString();
		}
	}

	[SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
	public class LenFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[0] == null || args[0] is DBNull) return DBNull.Value;
			return (long)Convert.ToString(args[0], CultureInfo.InvariantCulture).TrimEnd(' ').Length;
		}
	}

	/// <summary>
	/// One client's SQLite connection, with the T-SQL interpreter: splits statements, keeps
	/// variables and procedures, rewrites each statement for SQLite and reports its results to Out.
	/// </summary>
	public class Session : IDisposable
	{
		public static string ConnectionString;
		static readonly Dictionary<string, Proc> Procs = new Dictionary<string, Proc>();
		static readonly string[] StartWords = { "DECLARE", "EXEC", "EXECUTE", "TRUNCATE", "DROP", "CREATE", "ALTER" };

		public SqliteConnection Db;
		public TdsConnection Out;
		public int TranCount;

		static Session()
		{
			SqliteFunction.RegisterFunction(typeof(ConcatFunction));
			SqliteFunction.RegisterFunction(typeof(LenFunction));
		}

		public Session()
		{
			Db = new SqliteConnection(ConnectionString);
			Db.Open();
			Run("PRAGMA foreign_keys=ON");
			Run("PRAGMA busy_timeout=60000");
		}

		public void Dispose() { Db.Dispose(); }

		public int Run(string sql)
		{
			using (SqliteCommand c = Db.CreateCommand()) { c.CommandText = sql; return c.ExecuteNonQuery(); }
		}

		#region Lexer and parser

		public static List<Tok> Lex(string s)
		{
			List<Tok> l = new List<Tok>();
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				int st = i;
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
				if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { i = s.IndexOf("*/", i + 2); i = i < 0 ? s.Length : i + 2; continue; }
				if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'') { i++; st = i; c = '\''; }
				if (c == '\'')
				{
					i++;
					while (i < s.Length && !(s[i] == '\'' && (i + 1 >= s.Length || s[i + 1] != '\''))) i += s[i] == '\'' ? 2 : 1;
					i++;
					l.Add(new Tok('s', s.Substring(st, Math.Min(i, s.Length) - st)));
				}
				else if (c == '[' || c == '"')
				{
					char end = c == '[' ? ']' : '"';
					StringBuilder sb = new StringBuilder();
					i++;
					while (i < s.Length && (s[i] != end || (i + 1 < s.Length && s[i + 1] == end))) { if (s[i] == end) i++; sb.Append(s[i++]); }
					i++;
					l.Add(new Tok('q', sb.ToString()));
				}
				else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
				{
					i++;
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
					l.Add(new Tok(c == '@' ? 'v' : 'w', s.Substring(st, i - st)));
				}
				else if (char.IsDigit(c))
				{
					while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
					l.Add(new Tok('n', s.Substring(st, i - st)));
				}
				else
				{
					string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
					i += two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||" ? 2 : 1;
					l.Add(new Tok('p', s.Substring(st, i - st)));
				}
			}
			return l;
		}

		/// <summary>Splits tokens into statements, at semicolons or where a new statement starts.</summary>
		public static List<List<Tok>> Parse(List<Tok> t)
		{
			List<List<Tok>> l = new List<List<Tok>>();
			for (int i = 0; ; )
			{
				while (i < t.Count && t[i].T == ";") i++;
				if (i >= t.Count) return l;
				l.Add(ParseStmt(t, ref i));
			}
		}

		static List<Tok> ParseStmt(List<Tok> t, ref int i)
		{
			int start = i, d = 0;
			string first = t[i].T.ToUpperInvariant();
			bool sawSet = false, sawSource = false;
			for (i++; i < t.Count; i++)
			{
				Tok k = t[i];
				if (k.T == "(") d++;
				else if (k.T == ")") d--;
				if (d != 0) continue;
				if (k.T == ";") break;
				if (k.K != 'w') continue;
				string u = k.T.ToUpperInvariant(), prev = t[i - 1].T.ToUpperInvariant();
				if (StartWords.Contains(u)) break;
				else if (u == "VALUES") sawSource = true;
				else if (u == "SELECT")
				{
					if (prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT" || prev == "AS" || first == "WITH") continue;
					if (first == "INSERT" && !sawSource) { sawSource = true; continue; }
					break;
				}
				else if (u == "INSERT" || u == "UPDATE" || u == "DELETE") { if (prev != "ON" && first != "WITH") break; }
				else if (u == "SET")
				{
					if (prev == "DELETE" || prev == "UPDATE") continue;
					if (first == "UPDATE" && !sawSet) { sawSet = true; continue; }
					break;
				}
			}
			return t.GetRange(start, i - start);
		}

		static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
		{
			List<List<Tok>> l = new List<List<Tok>>();
			List<Tok> cur = new List<Tok>();
			int d = 0;
			for (int i = from; i < to; i++)
			{
				if (t[i].T == "(") d++;
				if (t[i].T == ")") d--;
				if (d == 0 && t[i].T == ",") { l.Add(cur); cur = new List<Tok>(); }
				else cur.Add(t[i]);
			}
			if (cur.Count > 0) l.Add(cur);
			return l;
		}

		static int Match(List<Tok> t, int open)
		{
			int d = 0;
			for (int i = open; i < t.Count; i++)
			{
				if (t[i].T == "(") d++;
				if (t[i].T == ")" && --d == 0) return i;
			}
			return t.Count - 1;
		}

		/// <summary>The bare object name: "dbo.X", "[dbo].[X]" and "X" all give "X".</summary>
		public static string BareName(string name)
		{
			string n = name.Replace("[", "").Replace("]", "").Trim();
			return n.Substring(n.LastIndexOf('.') + 1);
		}

		#endregion

		#region Interpreter

		/// <summary>Runs one batch (or a procedure body) in the given scope.</summary>
		public void RunBatch(string text, Scope sc)
		{
			List<Tok> t = Lex(text);
			if (t.Count > 2 && t[0].Is("CREATE") && (t[1].Is("PROC") || t[1].Is("PROCEDURE")))
				CreateProc(t);
			else
				RunAll(Parse(t), sc);
		}

		void RunAll(List<List<Tok>> l, Scope sc)
		{
			foreach (List<Tok> s in l) Exec(s, sc);
		}

		void Exec(List<Tok> t, Scope sc)
		{
			string first = t[0].T.ToUpperInvariant();
			if (first == "DECLARE")
			{
				foreach (List<Tok> d in SplitCommas(t, 1, t.Count))
				{
					int eq = d.FindIndex(x => x.T == "=");
					sc.Vars[d[0].T] = new Var(string.Join(" ", d.Skip(1).Take((eq < 0 ? d.Count : eq) - 1)), eq < 0 ? null : Eval(d.Skip(eq + 1).ToList(), sc));
				}
			}
			else if (first == "SET")
			{
				if (t[1].K == 'v') Assign(sc, t[1].T, Eval(t.Skip(3).ToList(), sc));
				else if (t[1].Is("NOCOUNT")) sc.NoCount = t[2].Is("ON");
				// Other SET options (IDENTITY_INSERT, ANSI_NULLS, ...) have no SQLite counterpart.
			}
			else if (first == "EXEC" || first == "EXECUTE") ExecProc(t, sc);
			else if (first == "TRUNCATE")
			{
				string table = BareName(string.Join(".", t.Skip(2).Where(x => x.T != ".").Select(x => x.T)));
				Query(Lex("DELETE FROM [" + table + "]"), sc, true);
				// TRUNCATE also restarts the identity.
				using (SqliteCommand c = Db.CreateCommand())
				{
					c.CommandText = "DELETE FROM sqlite_sequence WHERE name = @t";
					c.Parameters.AddWithValue("@t", table);
					c.ExecuteNonQuery();
				}
			}
			else if (first == "CREATE" && t[1].Is("TABLE")) Query(CreateTable(t), sc, true);
			else Query(t, sc, first == "CREATE" || first == "DROP" || first == "ALTER");
		}

		void Assign(Scope sc, string name, object value)
		{
			Var v;
			if (!sc.Vars.TryGetValue(name, out v)) throw new TSqlException("Must declare the scalar variable \"" + name + "\".");
			v.Value = Var.Coerce(v.Type, value);
		}

		object Eval(List<Tok> expr, Scope sc)
		{
			using (SqliteCommand c = Command(new List<Tok> { new Tok('w', "SELECT") }.Concat(expr).ToList(), sc))
			{
				object o = c.ExecuteScalar();
				return o is DBNull ? null : o;
			}
		}

		/// <summary>Begins (5), commits (7) or rolls back (8) a transaction asked for by the client.</summary>
		public void Transaction(int request)
		{
			// Only 5 and 7 are told apart, so every other request, a save point request among
			// them, rolls back the whole transaction here.
			if (request == 5) Run("BEGIN IMMEDIATE");
			else if (request == 7) Run("COMMIT");
			else
				try { Run("ROLLBACK"); }
				catch (SqliteException) { } // SQLite already rolled back after the error
			TranCount = request == 5 ? 1 : 0;
		}

		/// <summary>Runs a statement: a result set when it has columns, else its count of changed rows.</summary>
		void Query(List<Tok> t, Scope sc, bool noCount)
		{
			string first = t[0].T.ToUpperInvariant();
			using (SqliteCommand c = Command(t, sc))
			using (SqliteDataReader r = c.ExecuteReader())
			{
				if (r.FieldCount > 0)
				{
					List<Col> cols = new List<Col>();
					DataTable schema = r.GetSchemaTable();
					for (int i = 0; i < r.FieldCount; i++)
						cols.Add(Col.FromDecl(r.GetName(i), r.GetDataTypeName(i), !false.Equals(schema.Rows[i]["AllowDBNull"]), true.Equals(schema.Rows[i]["IsAutoIncrement"])));
					List<object[]> rows = new List<object[]>();
					while (r.Read())
					{
						object[] row = new object[r.FieldCount];
						r.GetValues(row);
						rows.Add(row);
					}
					for (int i = 0; i < cols.Count; i++)
						if (cols[i].Decl == "") cols[i] = Col.FromValues(cols[i].Name, rows, i);
					if (Out != null) Out.ResultSet(cols, rows, sc.NoCount);
				}
				else if (Out != null && !noCount)
					Out.Done(first == "INSERT" ? 0xC3 : first == "UPDATE" ? 0xC5 : first == "DELETE" ? 0xC4 : 0, r.RecordsAffected, sc.NoCount);
			}
		}

		/// <summary>Rewrites T-SQL tokens as SQLite text and binds the variables they name.</summary>
		SqliteCommand Command(List<Tok> t, Scope sc)
		{
			SqliteCommand c = Db.CreateCommand();
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < t.Count; i++)
			{
				Tok k = t[i];
				string u = k.T.ToUpperInvariant();
				if ((k.K == 'w' || k.K == 'q') && u == "DBO" && i + 1 < t.Count && t[i + 1].T == ".") { i++; continue; }
				if (k.K == 'q') sb.Append('"').Append(k.T.Replace("\"", "\"\"")).Append('"');
				else if (k.K == 'v')
				{
					Var v;
					if (!sc.Vars.TryGetValue(k.T, out v)) throw new TSqlException("Must declare the scalar variable \"" + k.T + "\".");
					string p = "@" + k.T.Substring(1).ToLowerInvariant();
					if (!c.Parameters.Contains(p)) c.Parameters.AddWithValue(p, v.Value ?? DBNull.Value);
					sb.Append(p);
				}
				else if (u == "SCOPE_IDENTITY") sb.Append("last_insert_rowid");
				else if (u == "ISNULL" && k.K == 'w') sb.Append("ifnull");
				else if (u == "OFFSET" && k.K == 'w')
				{
					// OFFSET x ROWS FETCH NEXT y ROWS ONLY -> LIMIT (y) OFFSET (x)
					int rows = t.FindIndex(i, x => x.Is("ROWS"));
					int rows2 = t.FindIndex(rows + 1, x => x.Is("ROWS"));
					sb.Append("LIMIT (").Append(Inner(c, t.GetRange(rows + 3, rows2 - rows - 3), sc)).Append(") OFFSET (").Append(Inner(c, t.GetRange(i + 1, rows - i - 1), sc)).Append(')');
					i = rows2 + 1;
				}
				else sb.Append(k.T);
				sb.Append(' ');
			}
			c.CommandText = sb.ToString();
			return c;
		}

		string Inner(SqliteCommand outer, List<Tok> t, Scope sc)
		{
			using (SqliteCommand c = Command(t, sc))
			{
				foreach (SqliteParameter p in c.Parameters) if (!outer.Parameters.Contains(p.ParameterName)) outer.Parameters.AddWithValue(p.ParameterName, p.Value);
				return c.CommandText;
			}
		}

		/// <summary>CREATE TABLE: identity columns become INTEGER PRIMARY KEY AUTOINCREMENT, text columns compare case-insensitively.</summary>
		static List<Tok> CreateTable(List<Tok> t)
		{
			int open = t.FindIndex(x => x.T == "("), close = Match(t, open);
			List<Tok> o = t.GetRange(0, open + 1);
			foreach (List<Tok> item in SplitCommas(t, open + 1, close))
			{
				int id = item.FindIndex(x => x.Is("IDENTITY"));
				if (id >= 0)
				{
					// The seed and increment inside IDENTITY(...) are dropped with it, so
					// IDENTITY(100,5) numbers rows 1, 2, 3 here instead of 100, 105, 110 as in SQL
					// Server.
					item.RemoveRange(id, Match(item, id + 1) - id + 1);
					item.RemoveAll(x => x.Is("PRIMARY") || x.Is("KEY") || x.Is("CLUSTERED"));
					item[1] = new Tok('w', "INTEGER");
					item.InsertRange(2, Lex("PRIMARY KEY AUTOINCREMENT"));
				}
				else if (item.Count > 1 && item[1].T.ToLowerInvariant().Contains("char"))
				{
					int at = item.Count > 2 && item[2].T == "(" ? Match(item, 2) + 1 : 2;
					// SQLite's NOCASE folds only ASCII letters, so unlike SQL Server's
					// case-insensitive collation it keeps 'É' and 'é' apart.
					item.InsertRange(at, Lex("COLLATE NOCASE"));
				}
				item.RemoveAll(x => x.Is("CLUSTERED") || x.Is("NONCLUSTERED"));
				o.AddRange(item);
				o.Add(new Tok('p', ","));
			}
			o[o.Count - 1] = new Tok('p', ")");
			return o;
		}

		void CreateProc(List<Tok> t)
		{
			int i = 2;
			StringBuilder name = new StringBuilder();
			while (t[i].K != 'v' && t[i].T != "(" && !t[i].Is("AS")) name.Append(t[i++].T);
			int asAt = i, d = 0;
			while (!(d == 0 && t[asAt].Is("AS"))) { d += t[asAt].T == "(" ? 1 : t[asAt].T == ")" ? -1 : 0; asAt++; }
			Proc p = new Proc { Body = Parse(t.GetRange(asAt + 1, t.Count - asAt - 1)) };
			bool parens = t[i].T == "(";
			foreach (List<Tok> def in SplitCommas(t, parens ? i + 1 : i, parens ? asAt - 1 : asAt))
				p.Params.Add(new KeyValuePair<string, List<Tok>>(def[0].T, def.Skip(1).ToList()));
			lock (Procs) Procs[BareName(name.ToString()).ToLowerInvariant()] = p;
		}

		/// <summary>Binds a procedure's parameters (given values by name, else defaults) and runs its body.</summary>
		public Scope RunProc(string name, Dictionary<string, object> args)
		{
			Proc p;
			lock (Procs)
				if (!Procs.TryGetValue(BareName(name).ToLowerInvariant(), out p)) throw new TSqlException("Could not find stored procedure '" + name + "'.");
			Scope sc = new Scope();
			foreach (KeyValuePair<string, List<Tok>> def in p.Params)
			{
				int eq = def.Value.FindIndex(x => x.T == "=");
				string type = string.Join(" ", def.Value.Take(eq < 0 ? def.Value.Count : eq).Where(x => !x.Is("OUTPUT") && !x.Is("OUT")));
				object v = null;
				// A parameter with no value and no default is bound to null here, where SQL Server
				// fails the call because the parameter was not supplied.
				if (!args.TryGetValue(def.Key, out v) && eq >= 0) v = Eval(def.Value.Skip(eq + 1).Where(x => !x.Is("OUTPUT") && !x.Is("OUT")).ToList(), sc);
				sc.Vars[def.Key] = new Var(type, v);
			}
			RunAll(p.Body, sc);
			return sc;
		}

		/// <summary>sp_executesql: declares the parameters of decl, sets them from args and runs the statement.</summary>
		public Scope ExecuteSql(string statement, string decl, Dictionary<string, object> args)
		{
			Scope sc = new Scope();
			List<Tok> d = Lex(decl ?? "");
			foreach (List<Tok> def in SplitCommas(d, 0, d.Count))
			{
				object v;
				// A declared parameter missing from args becomes null here, where SQL Server fails
				// the call because the parameter was not supplied.
				args.TryGetValue(def[0].T, out v);
				sc.Vars[def[0].T] = new Var(string.Join(" ", def.Skip(1).Where(x => !x.Is("OUTPUT") && !x.Is("OUT"))), v);
			}
			RunBatch(statement, sc);
			return sc;
		}

		/// <summary>EXEC sp_executesql @sql: runs the statement text in a scope of its own.</summary>
		void ExecProc(List<Tok> t, Scope sc)
		{
			// SQL Server's EXEC also runs stored procedures by name, but here any other name
			// throws.
			if (!t[1].Is("sp_executesql")) throw new TSqlException("Only EXEC sp_executesql is supported here.");
			RunBatch((string)Eval(t.Skip(2).ToList(), sc), new Scope());
		}

		#endregion

		#region Bulk copy

		/// <summary>The table's columns as SQL Server would describe them.</summary>
		public List<Col> TableColumns(string table)
		{
			List<Col> cols = new List<Col>();
			bool auto;
			using (SqliteCommand c = Db.CreateCommand())
			{
				c.CommandText = "SELECT sql LIKE '%AUTOINCREMENT%' FROM sqlite_master WHERE name = @t COLLATE NOCASE";
				c.Parameters.AddWithValue("@t", BareName(table));
				object o = c.ExecuteScalar();
				if (o == null) throw new TSqlException("Invalid object name '" + table + "'.");
				auto = Convert.ToInt64(o) == 1;
			}
			using (SqliteCommand c = Db.CreateCommand())
			{
				c.CommandText = "PRAGMA table_info(\"" + BareName(table) + "\")";
				using (SqliteDataReader r = c.ExecuteReader())
					while (r.Read())
					{
						bool identity = auto && Convert.ToInt64(r["pk"]) == 1 && Convert.ToString(r["type"]).ToUpperInvariant() == "INTEGER";
						cols.Add(Col.FromDecl(Convert.ToString(r["name"]), Convert.ToString(r["type"]), !identity && Convert.ToInt64(r["notnull"]) == 0, identity));
					}
			}
			return cols;
		}

		/// <summary>Inserts the rows of a BULK LOAD into the columns it names.</summary>
		public int BulkInsert(string table, List<Col> cols, List<object[]> rows)
		{
			List<int> use = Enumerable.Range(0, cols.Count).ToList();
			bool own = TranCount == 0;
			if (own) Run("BEGIN IMMEDIATE");
			try
			{
				using (SqliteCommand c = Db.CreateCommand())
				{
					c.CommandText = "INSERT INTO \"" + BareName(table) + "\" (" + string.Join(", ", use.Select(i => "\"" + cols[i].Name + "\"")) + ") VALUES (" + string.Join(", ", use.Select(i => "@p" + i)) + ")";
					foreach (int i in use) c.Parameters.Add(new SqliteParameter("@p" + i));
					foreach (object[] row in rows)
					{
						foreach (int i in use) c.Parameters["@p" + i].Value = row[i] is bool ? ((bool)row[i] ? 1L : 0L) : row[i] ?? DBNull.Value;
						c.ExecuteNonQuery();
					}
				}
				if (own) Run("COMMIT");
			}
			catch
			{
				if (own) Run("ROLLBACK");
				throw;
			}
			return rows.Count;
		}

		#endregion
	}
}
