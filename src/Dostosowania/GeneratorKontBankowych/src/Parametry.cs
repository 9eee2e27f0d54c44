/*
 * Settings dialog that keeps its configuration in one adr__Ewid row whose adr_Symbol matches
 * DataInterface.AppId, reusing that row's address columns as storage. On load it fills the bank
 * and feature lists from the dictionary tables, then restores the saved choices from that row, and
 * OK writes them back by updating the row or inserting it. It also checks for and adds or removes
 * the database procedure and trigger used for automatic account generation, and the shared flags
 * record what the last check found.
 */
using System;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

namespace GeneratorKontBankowych
{
	public partial class frmParametry : Form
	{
		private OleDbConnection _connection;
		/// <summary>
		/// Both flags are set by CheckAutoGeneration and decide whether CmdAutoClick removes or
		/// creates the database objects.
		/// </summary>
		private bool triggerExists;
		private bool procExists;
		
		public frmParametry(OleDbConnection A_Connection)
		{
			// Wymagane przez Projektant formularzy Windows
			InitializeComponent();
			
			this._connection = A_Connection;
		}
		
		void FrmParametryLoad(object sender, EventArgs e)
		{
			using (OleDbCommand SQLQuery = this._connection.CreateCommand())
			{
				this.cmbBank.Items.Clear();
				// The blank first entry stands for no bank and is the default selection when
				// nothing is saved.
				this.cmbBank.Items.Add(new ComboItem("", "", ""));
				
				SQLQuery.CommandText = "SELECT bn_NrRozliczeniowy, bn_Nazwa FROM sl_Bank ORDER BY bn_NrRozliczeniowy";
				using (OleDbDataReader reader = SQLQuery.ExecuteReader())
				{
					while (reader.Read())
					{
						this.cmbBank.Items.Add(new ComboItem(reader.GetInt32(0).ToString() + " - " + reader.GetString(1), reader.GetInt32(0).ToString(), reader.GetString(1)));
					}
					reader.Close();
				}
				if (this.cmbBank.Items.Count > 0)
				{
					this.cmbBank.SelectedIndex = 0;
				}
			}
			
			using (OleDbCommand SQLQuery = this._connection.CreateCommand())
			{
				this.listCechy.Items.Clear();
				
				SQLQuery.CommandText = "SELECT ckh_Id, ckh_Nazwa FROM sl_CechaKh ORDER BY ckh_Nazwa";
				using (OleDbDataReader reader = SQLQuery.ExecuteReader())
				{
					while (reader.Read())
					{
						this.listCechy.Items.Add(new ComboItem(reader.GetString(1), reader.GetInt32(0)));
					}
					reader.Close();
				}
			}
			
			using (OleDbCommand SQLQuery = this._connection.CreateCommand())
			{
				// Saved settings: adr_Telefon holds the bank settlement number, adr_Faks the
				// account identifier, adr_Skrytka the index chosen in cmbNrIdKontrahenta and
				// adr_NazwaPelna the selected feature ids.
				SQLQuery.CommandText = "SELECT adr_Telefon, adr_Faks, adr_Skrytka, adr_NazwaPelna FROM adr__Ewid WHERE(adr_Symbol LIKE ?)";
				SQLQuery.Parameters.AddWithValue("@Symbol", DataInterface.AppId);
				using (OleDbDataReader reader = SQLQuery.ExecuteReader())
				{
					if (reader.Read())
					{
						// FindString matches the start of the display text "number - name", so a
						// stored number such as 1020 selects the first bank whose text begins with
						// 1020.
						int index = this.cmbBank.FindString(reader.GetString(0));
						if (index > -1)
						{
							this.cmbBank.SelectedIndex = index;
						}
						
						this.txtIdRachunku.Text = reader.GetString(1);
						
						index = 0;
						object tryb = reader.GetValue(2);
						if (tryb != null && !Convert.IsDBNull(tryb))
						{
							if (Int32.TryParse(tryb.ToString(), out index) && index < this.cmbNrIdKontrahenta.Items.Count)
							{
								this.cmbNrIdKontrahenta.SelectedIndex = index;
							}
						}
						
						// A stored "[3][7]" splits into "[3", "[7" and "", which the trimming
						// turns into "3", "7" and "".
						string[] cechy = reader.GetString(3).Split(']');
						for (int i = 0; i < cechy.Length; i++)
						{
							cechy[i] = cechy[i].Trim('[').Trim(']').Trim();
						}
						
						// A non-empty first entry, including the "-1" written when no feature was
						// ticked, turns the feature filter back on.
						this.checkCechy.Checked = cechy[0].Length > 0;
						
						for (int i = 0; i < this.listCechy.Items.Count; i++)
						{
							if (Array.IndexOf(cechy, ((ComboItem)this.listCechy.Items[i]).Value.ToString()) > -1)
							{
								this.listCechy.SetItemChecked(i, true);
							}
						}
					}
					reader.Close();
				}
			}
			
			// Must run after loading so the flags and the button text match the database before
			// the user can click it.
			CheckAutoGeneration();
		}
		
		private void CheckAutoGeneration()
		{
			triggerExists = false;
			procExists = false;
			
			using (OleDbCommand SQLQuery = this._connection.CreateCommand())
			{
				// OBJECT_ID returns NULL for a missing object, which arrives as DBNull and leaves
				// the flag false.
				SQLQuery.CommandText = "SELECT OBJECT_ID ('dbo.spGenerateIBAN', 'P')";
				object obj = SQLQuery.ExecuteScalar();
				if (obj != null && !Convert.IsDBNull(obj))
				{
					procExists = true;
				}
				
				SQLQuery.CommandText = "SELECT OBJECT_ID ('dbo.tr_DokKhGenerateIBAN', 'TR')";
				obj = SQLQuery.ExecuteScalar();
				if (obj != null && !Convert.IsDBNull(obj))
				{
					triggerExists = true;
				}
			}
			
			this.cmdAuto.Text = (procExists && triggerExists? "Usunięcie automatycznego generowania rachunków" : "Dodanie automatycznego generowania rachunków");
		}

		void CmdCancelClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		void CmdOKClick(object sender, EventArgs e)
		{
			string cechy = string.Empty;
			for (int i = 0; i < this.listCechy.Items.Count; i++)
			{
				if (this.checkCechy.Checked && this.listCechy.GetItemChecked(i))
				{
					string cecha = string.Format("[{0}]", ((ComboItem)this.listCechy.Items[i]).Value.ToString());
					// Features that would push the list past 255 characters are dropped, matching
					// the length cut applied to adr_NazwaPelna.
					if ((cechy.Length + cecha.Length) > 255)
					{
						break;
					}
					cechy += cecha;
				}
			}
			// Saves "-1" when the filter is on but nothing is ticked, so the setting can be told
			// apart from an empty, disabled filter.
			if (this.checkCechy.Checked && string.IsNullOrEmpty(cechy))
			{
				cechy = "-1";
			}
			
			using (OleDbCommand SQLQuery = this._connection.CreateCommand())
			{
				int minId = 0;
				
				SQLQuery.CommandText = "SELECT MIN(adr_Id) AS w_Id FROM adr__Ewid";
				object obj = SQLQuery.ExecuteScalar();
				if (obj != null && !Convert.IsDBNull(obj))
				{
					int.TryParse(obj.ToString(), out minId);
				}
				// The new id is one below the smallest existing id and never above -1: a minimum
				// of 5 gives -1, a minimum of -3 gives -4.
				if (minId > 0)
				{
					minId = 0;
				}
				minId--;
				
				string bankName = ((ComboItem)this.cmbBank.SelectedItem).ValueExt.ToString();
				// Only the part of the bank name before the first semicolon is stored.
				int index = bankName.IndexOf(";");
				if (index > -1)
				{
					bankName = bankName.Substring(0, index);
				}
				
				SQLQuery.CommandText = "SELECT COUNT(*) FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
				SQLQuery.Parameters.AddWithValue("@Symbol", DataInterface.AppId);
				obj = SQLQuery.ExecuteScalar();
				// Parameters are cleared so that the six positional markers of the next statement
				// bind only to the six values added below.
				SQLQuery.Parameters.Clear();
				if (obj != null && !Convert.IsDBNull(obj) && Convert.ToInt64(obj) > 0)
				{
					SQLQuery.CommandText = "UPDATE adr__Ewid SET adr_Telefon = ?,";
					SQLQuery.CommandText += " adr_Faks = ?,";
					SQLQuery.CommandText += " adr_Skrytka = ?,";
					SQLQuery.CommandText += " adr_Nazwa = ?,";
					SQLQuery.CommandText += " adr_NazwaPelna = ?";
					SQLQuery.CommandText += " WHERE (adr_Symbol LIKE ?)";
				}
				else
				{
					SQLQuery.CommandText = "INSERT adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Telefon, adr_Faks, adr_Skrytka, adr_Nazwa, adr_NazwaPelna, adr_Symbol)";
					// The three id columns get the negative minId as literals; the remaining six
					// columns take the parameters in order.
					SQLQuery.CommandText += " VALUES(" + minId.ToString() + ", " + minId.ToString() + ", " + minId.ToString() + ",";
					SQLQuery.CommandText += " ?, ?,";
					SQLQuery.CommandText += " ?, ?, ?, ?)";
				}
				// OleDb binds ? markers by position, so these values must be added in the same
				// order as the markers in both statements.
				SQLQuery.Parameters.AddWithValue("@Telefon", ((ComboItem)this.cmbBank.SelectedItem).Value.ToString().CutToLength(35));
				SQLQuery.Parameters.AddWithValue("@Faks", this.txtIdRachunku.Text.CutToLength(35));
				SQLQuery.Parameters.AddWithValue("@Skrytka", this.cmbNrIdKontrahenta.SelectedIndex.ToString().CutToLength(10));
				SQLQuery.Parameters.AddWithValue("@Nazwa", bankName.CutToLength(51));
				SQLQuery.Parameters.AddWithValue("@NazwaPelna", cechy.CutToLength(255));
				SQLQuery.Parameters.AddWithValue("@Symbol", DataInterface.AppId);
				SQLQuery.ExecuteNonQuery();
			}
		}
		
		void TxtEnter(object sender, EventArgs e)
		{
			ControlTools.TextBox_Enter(sender, e);
		}
		
		void TxtLeave(object sender, EventArgs e)
		{
			ControlTools.Long_Leave(sender, e);
		}
		
		void TxtKeyPress(object sender, KeyPressEventArgs e)
		{
			ControlTools.Long_KeyPress(sender, e);
		}
		
		void CmdAutoClick(object sender, EventArgs e)
		{
			try
			{
				using (OleDbCommand command = new OleDbCommand("", this._connection))
				{
					
					// When both objects exist they are removed, trigger first; otherwise only the
					// missing ones are created.
					if (procExists && triggerExists)
					{
						command.CommandText = "IF (SELECT OBJECT_ID ('dbo.tr_DokKhGenerateIBAN', 'TR')) IS NOT NULL DROP TRIGGER dbo.tr_DokKhGenerateIBAN";
						command.ExecuteNonQuery();
						
						command.CommandText = "IF (SELECT OBJECT_ID ('dbo.spGenerateIBAN', 'P')) IS NOT NULL DROP PROCEDURE dbo.spGenerateIBAN";
						command.ExecuteNonQuery();
					}
					else
					{
						if (!triggerExists)
						{
							// Drops any existing trigger first, so the creation script does not
							// collide with an object of the same name.
							command.CommandText = "IF (SELECT OBJECT_ID ('dbo.tr_DokKhGenerateIBAN', 'TR')) IS NOT NULL DROP TRIGGER dbo.tr_DokKhGenerateIBAN";
							command.ExecuteNonQuery();
							
							System.Resources.ResourceManager manager = new System.Resources.ResourceManager("GeneratorKontBankowych.myResource", this.GetType().Assembly);
							// The creation script is stored as bytes in the embedded resource and
							// decoded as UTF-8; an empty script is skipped.
							string script = System.Text.Encoding.UTF8.GetString((byte[])manager.GetObject("CreateTrigger"));
							if (!string.IsNullOrEmpty(script))
							{
								command.CommandText = script;
								command.ExecuteNonQuery();
							}
						}
						if (!procExists)
						{
							command.CommandText = "IF (SELECT OBJECT_ID ('dbo.spGenerateIBAN', 'P')) IS NOT NULL DROP PROCEDURE dbo.spGenerateIBAN";
							command.ExecuteNonQuery();
							
							System.Resources.ResourceManager manager = new System.Resources.ResourceManager("GeneratorKontBankowych.myResource", this.GetType().Assembly);
							string script = System.Text.Encoding.UTF8.GetString((byte[])manager.GetObject("CreateProcedure"));
							if (!string.IsNullOrEmpty(script))
							{
								command.CommandText = script;
								command.ExecuteNonQuery();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Runs even after an error, so the flags and button text reflect what actually
				// exists in the database.
				CheckAutoGeneration();
			}
		}

		void CheckCechyCheckedChanged(object sender, EventArgs e)
		{
			this.listCechy.Enabled = this.checkCechy.Checked;
		}
	}
}
