/*
 * Main window converts a passed ADO connection to one OleDb connection, opens it on construction,
 * lends it to the parameters dialog, and closes and disposes it when the form closes.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace GeneratorKontBankowych
{
	public partial class frmMain : Form
	{
		private OleDbConnection _connection;
		
		public frmMain(ADODB.Connection A_Connection)
		{
			// Wymagane przez Projektant formularzy Windows
			InitializeComponent();
			
			this._connection = DataInterface.ConvertADOToOleDb(A_Connection);
			this._connection.Open();
		}
		
		private void FrmMainFormClosing(object sender, FormClosingEventArgs e)
		{
			// Close errors are swallowed so Dispose still runs.
			try
			{
				this._connection.Close();
			}
			catch {}
			
			this._connection.Dispose();
			this._connection = null;
		}

		void cmdParametry_Click(object sender, System.EventArgs e)
		{
			using (frmParametry frm = new frmParametry(this._connection))
			{
				frm.ShowDialog(this);
			}
		}
	}
}
