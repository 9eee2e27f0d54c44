// Stand-in for System.Data.OleDb, which Mono does not implement: the members the plug-ins call, handed on to
// MySqlConnector and MariaDB (started with sql_mode=MSSQL), with the T-SQL that MariaDB doesn't take rewritten.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OleDb
{
	public class OleDbConnection : IDisposable
	{
		internal readonly MySqlConnection Inner;
		
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
			builder.Remove("Provider");
			builder.Remove("Current Language");
			// T-SQL's @variables go to the server as they stand
			builder["Allow User Variables"] = true;
			Inner = new MySqlConnection(builder.ConnectionString);
			ConnectionString = connectionString;
		}
		
		public string ConnectionString { get; private set; }
		public ConnectionState State { get { return Inner.State; } }
		public void Open() { Inner.Open(); }
		public void Close() { Inner.Close(); }
		public void Dispose() { Inner.Dispose(); }
		public OleDbCommand CreateCommand() { return new OleDbCommand("", this); }
		public OleDbTransaction BeginTransaction() { return new OleDbTransaction(Inner.BeginTransaction()); }
	}
	
	public class OleDbTransaction
	{
		internal readonly MySqlTransaction Inner;
		internal OleDbTransaction(MySqlTransaction inner) { Inner = inner; }
		public void Commit() { Inner.Commit(); }
		public void Rollback() { Inner.Rollback(); }
	}
	
	public class OleDbParameterCollection
	{
		internal readonly MySqlParameterCollection Inner;
		internal OleDbParameterCollection(MySqlParameterCollection inner) { Inner = inner; }
		// OLE DB binds the ? placeholders in order, whatever the names
		public void AddWithValue(string parameterName, object value) { Inner.Add(new MySqlParameter { Value = value }); }
		public void Clear() { Inner.Clear(); }
	}
	
	public class OleDbCommand : IDisposable
	{
		private readonly MySqlCommand inner = new MySqlCommand();
		private OleDbConnection connection;
		private OleDbTransaction transaction;
		
		public OleDbCommand() { Parameters = new OleDbParameterCollection(inner.Parameters); }
		public OleDbCommand(string commandText, OleDbConnection connection) : this()
		{
			CommandText = commandText;
			Connection = connection;
		}
		
		public string CommandText { get; set; }
		public OleDbParameterCollection Parameters { get; private set; }
		public OleDbConnection Connection
		{
			get { return connection; }
			set { connection = value; inner.Connection = value == null ? null : value.Inner; }
		}
		public OleDbTransaction Transaction
		{
			get { return transaction; }
			set { transaction = value; inner.Transaction = value == null ? null : value.Inner; }
		}
		
		public object ExecuteScalar() { return Prepare() ? inner.ExecuteScalar() : null; }
		public int ExecuteNonQuery() { return Prepare() ? inner.ExecuteNonQuery() : -1; }
		public OleDbDataReader ExecuteReader() { Prepare(); return new OleDbDataReader(inner.ExecuteReader()); }
		public void Dispose() { inner.Dispose(); }
		
		/// <summary>Sets the statement to run; false when a T-SQL IF without ELSE leaves nothing to run.</summary>
		private bool Prepare()
		{
			string sql = Rewrite(CommandText);
			string[] branches = SplitIf(sql);
			if (branches != null)
			{
				// MariaDB refuses DROP PROCEDURE inside IF ... END IF, so the condition is asked first
				inner.CommandText = "SELECT CASE WHEN " + branches[0] + " THEN 1 ELSE 0 END";
				sql = Convert.ToInt32(inner.ExecuteScalar()) == 1 ? branches[1] : branches[2];
				if (sql == null)
					return false;
			}
			inner.CommandText = sql;
			return true;
		}
		
		/// <summary>ISNULL, [name ] and dbo., which MariaDB in sql_mode=MSSQL doesn't take, in MariaDB's words.</summary>
		private static string Rewrite(string sql)
		{
			sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"\[([^\]]*?)\s+\]", "[$1]");
			return Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
		}
		
		private static readonly Regex If = new Regex(@"^\s*IF\b", RegexOptions.IgnoreCase);
		private static readonly Regex Statement = new Regex(@"^(DROP|INSERT|UPDATE|DELETE|CREATE|SET)\b", RegexOptions.IgnoreCase);
		private static readonly Regex Else = new Regex(@"^ELSE\b", RegexOptions.IgnoreCase);
		
		/// <summary>T-SQL's IF cond stmt [ELSE stmt] as { cond, stmt, stmt or null }; null for other SQL.</summary>
		private static string[] SplitIf(string sql)
		{
			Match match = If.Match(sql);
			if (!match.Success)
				return null;
			
			// The statement starts, and ELSE stands, outside brackets and quotes
			int then = -1, otherwise = -1, depth = 0;
			bool quoted = false;
			for (int i = match.Length; i < sql.Length && otherwise < 0; i++)
			{
				char c = sql[i];
				if (c == '\'')
					quoted = !quoted;
				else if (quoted)
					continue;
				else if (c == '(')
					depth++;
				else if (c == ')')
					depth--;
				else if (depth == 0 && !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_')
				{
					if (then < 0 && Statement.IsMatch(sql.Substring(i)))
						then = i;
					else if (then >= 0 && Else.IsMatch(sql.Substring(i)))
						otherwise = i;
				}
			}
			if (then < 0)
				return null;
			return new[] { sql.Substring(match.Length, then - match.Length), otherwise < 0 ? sql.Substring(then) : sql.Substring(then, otherwise - then),
				otherwise < 0 ? null : sql.Substring(otherwise + 4) };
		}
	}
	
	public class OleDbDataReader : IDisposable
	{
		private readonly MySqlDataReader inner;
		internal OleDbDataReader(MySqlDataReader inner) { this.inner = inner; }
		
		public bool Read() { return inner.Read(); }
		public void Close() { inner.Close(); }
		public void Dispose() { inner.Dispose(); }
		public object GetValue(int i) { return inner.GetValue(i); }
		public string GetString(int i) { return inner.GetString(i); }
		public int GetInt32(int i) { return inner.GetInt32(i); }
		public Type GetFieldType(int i) { return inner.GetFieldType(i); }
	}
}
