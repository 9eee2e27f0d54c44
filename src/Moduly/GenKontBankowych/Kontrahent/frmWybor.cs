/*
 * Checked-list dialog over a dictionary table: on load it runs the given query, showing the second
 * field and keeping the first as each item's value; Wybrane then joins the checked values, each
 * put through the format.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace GeneratorKontBankowych
{
	/// <summary>
	/// Wybór pozycji słownika (grup, cech) z listy; podstawa okien frmGrupy i frmCechy
	/// </summary>
	public partial class frmWybor : Form
	{
		private string m_strConnection;
		private string m_strSQL;
		private string m_strFormat;
		
		protected frmWybor(string A_strConnection, bool A_bCheckOnClick, string A_strSQL, string A_strFormat)
		{
			// Wymagane przez Projektant formularzy Windows
			InitializeComponent();
			
			this.m_strConnection = A_strConnection;
			this.m_strSQL = A_strSQL;
			this.m_strFormat = A_strFormat;
			// True toggles a check with one click; false needs a click on an already selected
			// item.
			this.listWybor.CheckOnClick = A_bCheckOnClick;
		}
		
		/// <summary>
		/// Identyfikatory zaznaczonych pozycji rozdzielone spacjami
		/// </summary>
		public string Wybrane
		{
			get
			{
				// With format "<{0}>" and values 3 and 7 the loop builds " <3> <7>", and Trim
				// drops the leading space; nothing checked gives an empty string.
				string myStr = string.Empty;
				foreach (ComboItem myItem in this.listWybor.CheckedItems)
					myStr += " " + string.Format(this.m_strFormat, myItem.Value);
				return myStr.Trim();
			}
		}
		
		public int IloscWybranych
		{
			get { return this.listWybor.CheckedItems.Count; }
		}
		
		void FrmWyborLoad(object sender, EventArgs e)
		{
			// The connection lives only for the load, so the open form holds none.
			using (OleDbConnection myConnection = new OleDbConnection(this.m_strConnection))
			{
				myConnection.Open();
				using (OleDbCommand myCommand = new OleDbCommand(this.m_strSQL, myConnection))
				{
					using (OleDbDataReader myReader = myCommand.ExecuteReader())
					{
						while (myReader.Read())
							this.listWybor.Items.Add(new ComboItem(myReader.GetValue(1).ToString(), myReader.GetValue(0)));
						myReader.Close();
					}
				}
				myConnection.Close();
			}
		}
	}
}
