/*
 * Data helpers: a lowercase hex MD5 of a string's UTF-8 bytes, an OLE DB connection built from an
 * ADO connection's string, and a query read into a DataView under caller-given column names.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace GeneratorKontBankowych
{
	public static class DataInterface
	{
		/// <summary>
		/// Symbol wiersza adr__Ewid z parametrami generatora (wspólny dla obu zestawień)
		/// </summary>
		public const string AppId = "GenKontBankowych";
		
		/// <summary>
		/// Klucz w HKCU z ustawieniami okna i siatki
		/// </summary>
		public const string AppRegistryPath = @"Software\GeneratorKontBankowych";
		
		/// <summary>
		/// Each hash byte becomes two hex digits, so the result is 32 characters.
		/// </summary>
		public static string MD5(string A_strText)
		{
			StringBuilder myResult = new StringBuilder();
			using (System.Security.Cryptography.MD5 myMD5 = System.Security.Cryptography.MD5.Create())
			{
				foreach (byte myByte in myMD5.ComputeHash(Encoding.UTF8.GetBytes(A_strText)))
					myResult.Append(myByte.ToString("x2"));
			}
			return myResult.ToString();
		}
		
		public static OleDbConnection ConvertADOToOleDb(ADODB.Connection A_Connection)
		{
			// Only the connection string is carried over; the new connection starts closed.
			return new OleDbConnection(A_Connection.ConnectionString);
		}
		
		/// <summary>
		/// The connection must already be open; the i-th name gets the i-th field's type, so the
		/// query needs at least as many fields as names, and extra fields are ignored.
		/// </summary>
		public static DataView GetDataView(OleDbConnection A_Connection, string A_strSQL, string[] A_arrColumns)
		{
			DataTable myTable = new DataTable();
			using (OleDbCommand myCommand = new OleDbCommand(A_strSQL, A_Connection))
			{
				using (OleDbDataReader myReader = myCommand.ExecuteReader())
				{
					for (int i = 0; i < A_arrColumns.Length; i++)
						myTable.Columns.Add(A_arrColumns[i], myReader.GetFieldType(i));
					
					// One buffer serves every row, because Rows.Add copies the values into a new
					// row.
					object[] myValues = new object[A_arrColumns.Length];
					while (myReader.Read())
					{
						for (int i = 0; i < myValues.Length; i++)
							myValues[i] = myReader.GetValue(i);
						myTable.Rows.Add(myValues);
					}
					myReader.Close();
				}
			}
			return new DataView(myTable);
		}
	}
}
