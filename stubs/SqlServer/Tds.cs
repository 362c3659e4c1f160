// Stand-in for SQL Server: the TDS 7.4 protocol as far as Mono's SqlClient and SqlBulkCopy use it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
	/// <summary>A column or parameter: TDS type byte, size, nullability, identity.</summary>
	public class Col
	{
		public const byte Int4 = 0x38, Int8 = 0x7F, Bit = 0x32, Flt8 = 0x3E, IntN = 0x26, BitN = 0x68, FltN = 0x6D, NVarChar = 0xE7, VarBinary = 0xA5;
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		public string Name, Decl = "";
		public byte Type;
		public int Size;
		public bool Nullable = true, Identity;

		/// <summary>From a declared SQLite type; an empty one is settled later from the values.</summary>
		public static Col FromDecl(string name, string decl, bool nullable, bool identity)
		{
			Col c = new Col { Name = name, Decl = (decl ?? "").ToLowerInvariant(), Nullable = nullable, Identity = identity };
			string d = c.Decl;
			Match len = Regex.Match(d, @"\(\s*(\d+)");
			if (d.Contains("int")) { bool big = d.StartsWith("bigint"); c.Type = nullable ? IntN : big ? Int8 : Int4; c.Size = big ? 8 : 4; }
			else if (d == "bit" || d == "boolean") { c.Type = nullable ? BitN : Bit; c.Size = 1; }
			else if (d.Contains("real") || d.Contains("float") || d.Contains("double")) { c.Type = nullable ? FltN : Flt8; c.Size = 8; }
			else if (d.Contains("blob") || d.Contains("binary")) { c.Type = VarBinary; c.Size = 8000; c.Nullable = true; }
			else { c.Type = NVarChar; c.Size = len.Success ? Math.Min(4000, int.Parse(len.Groups[1].Value)) * 2 : 8000; }
			return c;
		}

		/// <summary>For an expression column: the type of its first non-null value.</summary>
		public static Col FromValues(string name, List<object[]> rows, int i)
		{
			object v = rows.Find(r => r[i] != null && !(r[i] is DBNull));
			v = v == null ? null : ((object[])v)[i];
			if (v is long || v is int)
			{
				bool big = rows.Exists(r => r[i] is long && ((long)r[i] > int.MaxValue || (long)r[i] < int.MinValue));
				return new Col { Name = name, Type = IntN, Size = big ? 8 : 4 };
			}
			if (v is bool) return new Col { Name = name, Type = BitN, Size = 1 };
			if (v is double) return new Col { Name = name, Type = FltN, Size = 8 };
			if (v is byte[]) return new Col { Name = name, Type = VarBinary, Size = 8000 };
			return new Col { Name = name, Type = NVarChar, Size = 8000 };
		}
	}

	/// <summary>One client connection: reads TDS messages, runs them on a Session, writes the replies.</summary>
	public class TdsConnection
	{
		const ushort More = 0x01, Error = 0x02, Count = 0x10, Attention = 0x20;
		TcpClient _client;
		Stream _net;
		Session _session;
		MemoryStream _buf = new MemoryStream();
		BinaryWriter _w;
		byte _doneToken = 0xFD;
		string _bulkTable;
		long _tranId;
		byte[] _m;
		int _p;

		public TdsConnection(TcpClient client)
		{
			_client = client;
			_w = new BinaryWriter(_buf, Encoding.Unicode);
		}

		public void Run()
		{
			try
			{
				using (_client)
				using (_session = new Session())
				{
					_net = _client.GetStream();
					_session.Out = this;
					byte type;
					while ((_m = ReadMessage(out type)) != null)
					{
						_buf.SetLength(0);
						_doneToken = 0xFD;
						_p = 0;
						try
						{
							switch (type)
							{
								case 0x12: Prelogin(); break;
								case 0x10: Login(); break;
								case 0x01: Batch(); break;
								case 0x03: Rpc(); break;
								case 0x0E: TransactionManager(); break;
								case 0x07: BulkLoad(); break;
								// Requests run to the end before the next message is read, so an
								// attention only gets its acknowledging DONE here, while SQL
								// Server cancels the request still running.
								case 0x06: Done(0xFD, Attention, 0, 0); break;
							}
						}
						catch (Exception ex)
						{
							if (ex is IOException) throw;
							Console.Error.WriteLine("error: " + ex.Message);
							WriteError(ex.Message);
							Done(_doneToken == 0xFF ? (byte)0xFE : (byte)0xFD, Error, 0, 0);
						}
						Send();
					}
				}
			}
			catch (IOException) { }
			catch (Exception ex) { Console.Error.WriteLine(ex); }
		}

		#region Packets

		byte[] ReadExact(int n)
		{
			byte[] b = new byte[n];
			for (int got = 0, r; got < n; got += r)
				if ((r = _net.Read(b, got, n - got)) <= 0) return null;
			return b;
		}

		byte[] ReadMessage(out byte type)
		{
			MemoryStream ms = new MemoryStream();
			type = 0;
			while (true)
			{
				byte[] h = ReadExact(8);
				if (h == null) return null;
				type = h[0];
				byte[] body = ReadExact(((h[2] << 8) | h[3]) - 8);
				if (body == null) return null;
				ms.Write(body, 0, body.Length);
				if ((h[1] & 0x01) != 0) return ms.ToArray();
			}
		}

		void Send()
		{
			byte[] all = _buf.ToArray();
			byte id = 1;
			for (int off = 0; off < all.Length || off == 0; id++)
			{
				int n = Math.Min(8000 - 8, all.Length - off);
				bool last = off + n >= all.Length;
				byte[] h = { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x35, id, 0 };
				_net.Write(h, 0, 8);
				_net.Write(all, off, n);
				off += n;
				if (last) break;
			}
		}

		#endregion

		#region Reading

		ushort U16() { _p += 2; return BitConverter.ToUInt16(_m, _p - 2); }
		int I32() { _p += 4; return BitConverter.ToInt32(_m, _p - 4); }
		string Chars(int n) { _p += n * 2; return Encoding.Unicode.GetString(_m, _p - n * 2, n * 2); }
		void SkipAllHeaders() { _p = BitConverter.ToInt32(_m, 0); }

		Col ReadTypeInfo()
		{
			Col c = new Col { Type = _m[_p++] };
			switch (c.Type)
			{
				case 0x30: case Col.Bit: c.Size = 1; break;
				case 0x34: c.Size = 2; break;
				case Col.Int4: c.Size = 4; break;
				case Col.Int8: case Col.Flt8: c.Size = 8; break;
				case Col.IntN: case Col.BitN: case Col.FltN: c.Size = _m[_p++]; break;
				case Col.NVarChar: case 0xA7: case 0xEF: case 0xAF: c.Size = U16(); _p += 5; break;
				case Col.VarBinary: case 0xAD: c.Size = U16(); break;
				default: throw new NotSupportedException("TDS type 0x" + c.Type.ToString("X2"));
			}
			return c;
		}

		object ReadValue(Col c)
		{
			int len = c.Size;
			switch (c.Type)
			{
				case Col.IntN: case Col.BitN: case Col.FltN: len = _m[_p++]; break;
				case Col.NVarChar: case 0xA7: case 0xEF: case 0xAF: case Col.VarBinary: case 0xAD:
					if (c.Size == 0xFFFF)
					{
						// PLP: total length, then chunks ending with a zero-length one.
						if (BitConverter.ToUInt64(_m, _p) == ulong.MaxValue) { _p += 8; return null; }
						_p += 8;
						MemoryStream ms = new MemoryStream();
						for (int n; (n = I32()) > 0; _p += n) ms.Write(_m, _p, n);
						return Decode(c, ms.ToArray());
					}
					len = U16();
					if (len == 0xFFFF) return null;
					_p += len;
					byte[] b = new byte[len];
					Array.Copy(_m, _p - len, b, 0, len);
					return Decode(c, b);
			}
			if (len == 0) return null;
			_p += len;
			if (c.Type == Col.Bit || c.Type == Col.BitN) return _m[_p - 1] != 0;
			if (c.Type == Col.Flt8 || c.Type == Col.FltN) return len == 4 ? BitConverter.ToSingle(_m, _p - 4) : BitConverter.ToDouble(_m, _p - 8);
			return len == 1 ? _m[_p - 1] : len == 2 ? BitConverter.ToInt16(_m, _p - 2) : len == 4 ? BitConverter.ToInt32(_m, _p - 4) : (object)BitConverter.ToInt64(_m, _p - 8);
		}

		static object Decode(Col c, byte[] b)
		{
			if (c.Type == Col.VarBinary || c.Type == 0xAD) return b;
			return c.Type == Col.NVarChar || c.Type == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(28591).GetString(b);
		}

		#endregion

		#region Writing

		void BVarChar(string s) { _w.Write((byte)s.Length); _w.Write(Encoding.Unicode.GetBytes(s)); }

		void Done(byte token, ushort status, ushort cmd, long count)
		{
			_w.Write(token);
			_w.Write(status);
			_w.Write(cmd);
			_w.Write(count);
		}

		void EnvChange(byte type, byte[] newValue, byte[] oldValue)
		{
			_w.Write((byte)0xE3);
			_w.Write((ushort)(1 + newValue.Length + oldValue.Length));
			_w.Write(type);
			_w.Write(newValue);
			_w.Write(oldValue);
		}

		static byte[] BVar(string s) { byte[] b = new byte[1 + s.Length * 2]; b[0] = (byte)s.Length; Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1); return b; }

		void TypeInfo(Col c)
		{
			_w.Write(c.Type);
			if (c.Type == Col.IntN || c.Type == Col.BitN || c.Type == Col.FltN) _w.Write((byte)c.Size);
			else if (c.Type == Col.NVarChar) { _w.Write((ushort)c.Size); _w.Write(Col.Collation); }
			else if (c.Type == Col.VarBinary) _w.Write((ushort)c.Size);
		}

		void Value(Col c, object v)
		{
			if (v is DBNull) v = null;
			switch (c.Type)
			{
				case Col.Int4: _w.Write(Convert.ToInt32(v)); break;
				case Col.Int8: _w.Write(Convert.ToInt64(v)); break;
				case Col.Bit: _w.Write(Convert.ToBoolean(v)); break;
				case Col.Flt8: _w.Write(Convert.ToDouble(v)); break;
				case Col.IntN:
					_w.Write((byte)(v == null ? 0 : c.Size));
					if (v != null && c.Size == 8) _w.Write(Convert.ToInt64(v));
					else if (v != null) _w.Write(Convert.ToInt32(v));
					break;
				case Col.BitN: _w.Write((byte)(v == null ? 0 : 1)); if (v != null) _w.Write(Convert.ToBoolean(v)); break;
				case Col.FltN: _w.Write((byte)(v == null ? 0 : 8)); if (v != null) _w.Write(Convert.ToDouble(v)); break;
				default:
					byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
					_w.Write((ushort)(b == null ? 0xFFFF : b.Length));
					if (b != null) _w.Write(b);
					break;
			}
		}

		/// <summary>A result set: COLMETADATA, one ROW per row, then a DONE counting them.</summary>
		public void ResultSet(List<Col> cols, List<object[]> rows, bool noCount)
		{
			_w.Write((byte)0x81);
			_w.Write((ushort)cols.Count);
			foreach (Col c in cols)
			{
				_w.Write(0);
				_w.Write((ushort)((c.Nullable ? 0x01 : 0) | (c.Identity ? 0x10 : 0x08)));
				TypeInfo(c);
				BVarChar(c.Name);
			}
			foreach (object[] row in rows)
			{
				_w.Write((byte)0xD1);
				for (int i = 0; i < cols.Count; i++) Value(cols[i], row[i]);
			}
			Done(_doneToken, (ushort)(More | (noCount ? 0 : Count)), 0xC1, rows.Count);
		}

		/// <summary>The DONE of a statement without result set (INSERT 0xC3, DELETE 0xC4, UPDATE 0xC5).</summary>
		public void Done(int cmd, int count, bool noCount)
		{
			Done(_doneToken, (ushort)(More | (noCount || cmd == 0 ? 0 : Count)), (ushort)cmd, Math.Max(count, 0));
		}

		void WriteError(string message)
		{
			// Only these three kinds of message get their SQL Server error numbers; every other
			// error gets 50000, and all get state 1 and severity 16, where SQL Server gives each
			// error its own number and severity.
			int number = message.Contains("FOREIGN KEY") ? 547 : message.Contains("UNIQUE") || message.Contains("PRIMARY KEY") ? 2627 : message.Contains("NOT NULL") ? 515 : 50000;
			_w.Write((byte)0xAA);
			_w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + 18 + 1 + 4));
			_w.Write(number);
			_w.Write((byte)1);
			_w.Write((byte)16);
			_w.Write((ushort)message.Length);
			_w.Write(Encoding.Unicode.GetBytes(message));
			BVarChar("SqlServer");
			BVarChar("");
			_w.Write(1);
		}

		#endregion

		#region Requests

		void Prelogin()
		{
			// VERSION and ENCRYPTION = not supported, so no TLS follows.
			_w.Write(new byte[] { 0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF, 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02 });
		}

		void Login()
		{
			// No login is checked here: any user and password are accepted, and the database sent
			// back is the same whatever the login asked for.
			EnvChange(1, BVar("obtenia"), BVar("master"));
			EnvChange(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
			string program = "Microsoft SQL Server";
			_w.Write((byte)0xAD);
			_w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
			_w.Write((byte)1);
			_w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			BVarChar(program);
			_w.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
			EnvChange(4, BVar("8000"), BVar("4096"));
			Done(0xFD, 0, 0, 0);
		}

		void Batch()
		{
			SkipAllHeaders();
			string text = Encoding.Unicode.GetString(_m, _p, _m.Length - _p);
			Match bulk = Regex.Match(text, @"^\s*insert\s+bulk\s+(\S+)", RegexOptions.IgnoreCase);
			if (text.Contains("sp_tablecollations_100"))
			{
				// SqlBulkCopy's metadata: @@trancount, the table's columns, their collations.
				string table = Regex.Match(text, @"select \* from (\S+)", RegexOptions.IgnoreCase).Groups[1].Value;
				List<Col> cols = _session.TableColumns(table);
				ResultSet(new List<Col> { new Col { Name = "", Type = Col.IntN, Size = 4 } }, new List<object[]> { new object[] { _session.TranCount } }, false);
				ResultSet(cols, new List<object[]>(), false);
				List<object[]> rows = new List<object[]>();
				for (int i = 0; i < cols.Count; i++)
				{
					bool text2 = cols[i].Type == Col.NVarChar;
					rows.Add(new object[] { i + 1, cols[i].Name, text2 ? Col.Collation : null, text2 ? "SQL_Latin1_General_CP1_CI_AS" : null });
				}
				ResultSet(new List<Col> { Col.FromDecl("colid", "int", false, false), Col.FromDecl("name", "nvarchar(128)", false, false), Col.FromDecl("tds_collation", "binary(5)", true, false), Col.FromDecl("collation_name", "nvarchar(128)", true, false) }, rows, false);
			}
			else if (bulk.Success)
			{
				// The client lists an identity column only when it keeps the source's values
				// (SqlBulkCopyOptions.KeepIdentity); otherwise the table gives new ones.
				_bulkTable = bulk.Groups[1].Value;
			}
			else
				_session.RunBatch(text, new Scope());
			Done(0xFD, 0, 0, 0);
		}

		void Rpc()
		{
			SkipAllHeaders();
			ushort nameLength = U16();
			// Of the procedures named by id, only 10 is recognised; any other id becomes "unknown"
			// and so fails as a missing procedure, where SQL Server runs it.
			string name = nameLength == 0xFFFF ? (U16() == 10 ? "sp_executesql" : "unknown") : Chars(nameLength);
			U16();
			List<string> names = new List<string>();
			List<Col> types = new List<Col>();
			List<bool> outputs = new List<bool>();
			Dictionary<string, object> args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			List<object> values = new List<object>();
			while (_p < _m.Length)
			{
				string n = Chars(_m[_p++]);
				outputs.Add((_m[_p++] & 0x01) != 0);
				Col c = ReadTypeInfo();
				object v = ReadValue(c);
				names.Add(n);
				types.Add(c);
				values.Add(v);
				if (n != "") args[n] = v;
			}
			_doneToken = 0xFF;
			Scope sc = name == "sp_executesql"
				? _session.ExecuteSql((string)values[0], values.Count > 1 ? (string)values[1] : null, args)
				: _session.RunProc(name, args);
			_w.Write((byte)0x79);
			// The return status is always 0 here, where SQL Server sends the value given by the
			// procedure's RETURN.
			_w.Write(0);
			for (int i = 0; i < names.Count; i++)
			{
				if (!outputs[i]) continue;
				Var v;
				sc.Vars.TryGetValue(names[i], out v);
				_w.Write((byte)0xAC);
				_w.Write((ushort)i);
				BVarChar(names[i]);
				_w.Write((byte)0x01);
				_w.Write(0);
				_w.Write((ushort)0x0001);
				TypeInfo(types[i]);
				Value(types[i], v == null ? null : v.Value);
			}
			Done(0xFE, 0, 0, 0);
		}

		void TransactionManager()
		{
			SkipAllHeaders();
			ushort request = U16();
			_session.Transaction(request);
			byte[] descriptor = new byte[9];
			descriptor[0] = 8;
			if (request == 5) _tranId++;
			BitConverter.GetBytes(_tranId).CopyTo(descriptor, 1);
			if (request == 5) EnvChange(8, descriptor, new byte[] { 0 });
			else EnvChange(request == 7 ? (byte)9 : (byte)10, new byte[] { 0 }, descriptor);
			Done(0xFD, 0, 0, 0);
		}

		void BulkLoad()
		{
			_p = 1;
			List<Col> cols = new List<Col>();
			for (int n = U16(); cols.Count < n; )
			{
				_p += 4;
				U16();
				Col c = ReadTypeInfo();
				c.Name = Chars(_m[_p++]);
				cols.Add(c);
			}
			List<object[]> rows = new List<object[]>();
			while (_m[_p] == 0xD1)
			{
				_p++;
				object[] row = new object[cols.Count];
				for (int i = 0; i < cols.Count; i++) row[i] = ReadValue(cols[i]);
				rows.Add(row);
			}
			int count = _session.BulkInsert(_bulkTable, cols, rows);
			Done(0xFD, Count, 0, count);
		}

		#endregion
	}
}
