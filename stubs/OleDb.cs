// Stand-in for the Jet OLE DB provider (System.Data.OleDb over Microsoft Access files), which does
// not exist off Windows. It hands DataAccess's SQL to SQLite through Mono.Data.Sqlite, after
// turning the few forms that only Jet takes into SQLite's. Only the members DataAccess calls.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// The database is the SQLite file named after "Data Source=". As with Jet, a file that does
	/// not exist is not made: Open fails.
	/// </summary>
	public class OleDbConnection : IDisposable
	{
		private string path;
		internal SqliteConnection Sqlite;

		public OleDbConnection(string connectionString)
		{
			int at = connectionString.IndexOf("Data Source=", StringComparison.OrdinalIgnoreCase);
			path = connectionString.Substring(at + "Data Source=".Length).Trim().Replace('\\', '/');
		}

		public void Open()
		{
			if (!File.Exists(path))
			{
				throw new FileNotFoundException("Could not find file '" + path + "'.", path);
			}
			Sqlite = new SqliteConnection("Data Source=" + path);
			Sqlite.Open();
		}

		public OleDbCommand CreateCommand()
		{
			return new OleDbCommand(this);
		}

		public void Dispose()
		{
			if (Sqlite != null)
			{
				Sqlite.Dispose();
			}
		}
	}

	public class OleDbCommand : IDisposable
	{
		private OleDbConnection connection;

		internal OleDbCommand(OleDbConnection Connection)
		{
			connection = Connection;
		}

		public string CommandText { get; set; }

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(Prepare().ExecuteReader());
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand command = Prepare())
			{
				return command.ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
		}

		private SqliteCommand Prepare()
		{
			SqliteCommand command = connection.Sqlite.CreateCommand();
			command.CommandText = ToSqlite(CommandText);
			return command;
		}

		/// <summary>
		/// Turns Jet's "SELECT TOP n ...", "+" joining text and "ALTER TABLE t ADD COLUMN c
		/// AUTOINCREMENT" into SQLite's forms. Text inside quoted literals is never touched.
		/// </summary>
		private static string ToSqlite(string sql)
		{
			Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (top.Success)
			{
				return "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value;
			}

			// SQLite cannot add an autonumber column: existing rows are numbered, and a trigger
			// gives each later row without a value the next number.
			Match auto = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+(\w+)\s+ADD\s+COLUMN\s+(\w+)\s+AUTOINCREMENT\s*$", RegexOptions.IgnoreCase);
			if (auto.Success)
			{
				string table = auto.Groups[1].Value;
				string column = auto.Groups[2].Value;
				return "ALTER TABLE " + table + " ADD COLUMN " + column + " INTEGER;"
					+ " UPDATE " + table + " SET " + column + " = rowid;"
					+ " CREATE TRIGGER " + table + "_" + column + "_Autonumber AFTER INSERT ON " + table
					+ " WHEN NEW." + column + " IS NULL BEGIN UPDATE " + table + " SET " + column
					+ " = (SELECT MAX(" + column + ") FROM " + table + ") + 1 WHERE rowid = NEW.rowid; END";
			}

			// A "+" beside a quoted literal joins text, which SQLite writes as "||".
			StringBuilder result = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < sql.Length; i++)
			{
				if (sql[i] == '\'')
				{
					quoted = !quoted;
				}
				if (sql[i] == '+' && !quoted && (NextNonBlank(sql, i, -1) == '\'' || NextNonBlank(sql, i, 1) == '\''))
				{
					result.Append("||");
				}
				else
				{
					result.Append(sql[i]);
				}
			}
			return result.ToString();
		}

		private static char NextNonBlank(string text, int from, int step)
		{
			for (int i = from + step; i >= 0 && i < text.Length; i += step)
			{
				if (!char.IsWhiteSpace(text[i]))
				{
					return text[i];
				}
			}
			return ' ';
		}
	}

	/// <summary>
	/// The typed getters convert what SQLite holds into what Jet gives for the column's type.
	/// </summary>
	public class OleDbDataReader : IDisposable
	{
		private SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader Reader)
		{
			reader = Reader;
		}

		public bool HasRows
		{
			get { return reader.HasRows; }
		}

		public bool Read()
		{
			return reader.Read();
		}

		public bool IsDBNull(int i)
		{
			return reader.IsDBNull(i);
		}

		public string GetString(int i)
		{
			return reader.GetString(i);
		}

		public short GetInt16(int i)
		{
			return Convert.ToInt16(reader.GetValue(i));
		}

		public int GetInt32(int i)
		{
			return Convert.ToInt32(reader.GetValue(i));
		}

		public byte GetByte(int i)
		{
			return Convert.ToByte(reader.GetValue(i));
		}

		public float GetFloat(int i)
		{
			return Convert.ToSingle(reader.GetValue(i));
		}

		/// <summary>
		/// Any non-zero value is true, as Jet reads a Yes/No column.
		/// </summary>
		public bool GetBoolean(int i)
		{
			object value = reader.GetValue(i);
			return value is bool ? (bool)value : Convert.ToInt64(value) != 0;
		}

		/// <summary>
		/// Dates are kept as the text the code writes (DateTime.ToString() or
		/// "2000-01-01 08:00:00"), so they are read as text and parsed.
		/// </summary>
		public DateTime GetDateTime(int i)
		{
			return DateTime.Parse(reader.GetString(i));
		}

		public void Close()
		{
			reader.Close();
		}

		public void Dispose()
		{
			reader.Dispose();
		}
	}
}
