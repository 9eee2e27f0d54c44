// Stand-in for System.Data.OleDb, which Mono does not implement: the members the plug-ins call, handed on to
// MySqlConnector and MariaDB (started with sql_mode=MSSQL), with the T-SQL that MariaDB doesn't take rewritten.
using System;
using System.Data;
using System.Data.Common;
using System.Text;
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
		
		public object ExecuteScalar() { return Prepare().ExecuteScalar(); }
		public int ExecuteNonQuery() { return Prepare().ExecuteNonQuery(); }
		public OleDbDataReader ExecuteReader() { return new OleDbDataReader(Prepare().ExecuteReader()); }
		public void Dispose() { inner.Dispose(); }
		
		private MySqlCommand Prepare()
		{
			inner.CommandText = Rewrite(CommandText);
			return inner;
		}
		
		private static readonly Regex Statement = new Regex(@"^(DROP|INSERT|UPDATE|DELETE|CREATE|SET)\b", RegexOptions.IgnoreCase);
		private static readonly Regex Else = new Regex(@"^ELSE\b", RegexOptions.IgnoreCase);
		
		/// <summary>The T-SQL that MariaDB in sql_mode=MSSQL doesn't take, in MariaDB's words.</summary>
		internal static string Rewrite(string sql)
		{
			sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"\[([^\]]*?)\s+\]", "[$1]");
			sql = Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
			
			Match match = Regex.Match(sql, @"^\s*IF\b", RegexOptions.IgnoreCase);
			if (!match.Success)
				return sql;
			
			// IF cond stmt [ELSE stmt]: the statement starts, and ELSE stands, outside brackets and quotes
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
				else if (depth == 0 && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_'))
				{
					if (then < 0 && Statement.IsMatch(sql.Substring(i)))
						then = i;
					else if (then >= 0 && Else.IsMatch(sql.Substring(i)))
						otherwise = i;
				}
			}
			if (then < 0)
				return sql;
			
			StringBuilder result = new StringBuilder(sql.Substring(0, then)).Append("THEN ");
			if (otherwise < 0)
				result.Append(sql.Substring(then).Trim()).Append(";");
			else
				result.Append(sql.Substring(then, otherwise - then).Trim()).Append("; ELSE ").Append(sql.Substring(otherwise + 4).Trim()).Append(";");
			return result.Append(" END IF").ToString();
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
