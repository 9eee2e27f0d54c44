using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MySqlConnector;

namespace GeneratorKontBankowych.Tests
{
	/// <summary>The stand-in database, loaded anew from stubs/db/schema.sql into a database of the tests' own.</summary>
	public static class Db
	{
		static readonly string Server = "Server=127.0.0.1;Port=" + (Environment.GetEnvironmentVariable("GKB_DB_PORT") ?? "3407") + ";User ID=root;";
		public const string Name = "subiekt_tests";
		
		/// <summary>The connection string as the host hands it over.</summary>
		public static string HostConnectionString
		{
			get { return "Provider=SQLOLEDB.1;" + Server + "Initial Catalog=" + Name; }
		}
		
		public static ADODB.Connection Reset()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs", "db", "schema.sql")))
				dir = Path.GetDirectoryName(dir);
			using (MySqlConnection connection = new MySqlConnection(Server))
			{
				connection.Open();
				Run(connection, "DROP DATABASE IF EXISTS " + Name + "; CREATE DATABASE " + Name + "; USE " + Name + ";");
				Run(connection, File.ReadAllText(Path.Combine(dir, "stubs", "db", "schema.sql")));
			}
			return new ADODB.Connection { ConnectionString = HostConnectionString };
		}
		
		public static object Scalar(string sql)
		{
			using (MySqlConnection connection = new MySqlConnection(Server + "Database=" + Name))
			{
				connection.Open();
				return Run(connection, sql);
			}
		}
		
		/// <summary>The query's rows, each as its values joined by '|'.</summary>
		public static List<string> Rows(string sql)
		{
			List<string> rows = new List<string>();
			using (MySqlConnection connection = new MySqlConnection(Server + "Database=" + Name))
			{
				connection.Open();
				using (MySqlCommand command = new MySqlCommand(sql, connection))
				using (MySqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
						rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
				}
			}
			return rows;
		}
		
		static object Run(MySqlConnection connection, string sql)
		{
			using (MySqlCommand command = new MySqlCommand(sql, connection))
				return command.ExecuteScalar();
		}
	}
}
