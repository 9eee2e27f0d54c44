/*
 * Lists active contractors that are not persons, each with its primary active bank account, lets
 * the user tick rows, and writes a newly computed account number for each ticked row into
 * rb__RachBankowy. Loading opens the shared connection, reads the generation parameters, runs a
 * NIP and date gate, and fills the group and feature combos. It then builds the grid through
 * GetData and restores window placement from the registry. GetData rebuilds the grid's DataView,
 * DoFilter narrows it, and the w_IsSelect column holds the ticks. m_bProcessing stops a reload or
 * generation from starting while another runs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using ADODB;
using Sirius;

namespace GeneratorKontBankowych
{
	public class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The filter dialog is kept between uses so its text boxes keep their values. DoFilter
		/// reads those boxes whenever this field is non-null, and MnDeleteFilterClick closes the
		/// dialog and nulls the field so those conditions disappear.
		/// </summary>
		private frmFilterKontrahenci myFilter = null;

		/// <summary>
		/// The one OleDb connection used by every query and transaction in the form. FrmMainLoad
		/// opens it and FrmMainFormClosed closes and disposes it.
		/// </summary>
		private System.Data.OleDb.OleDbConnection m_Connection;
		
		/// <summary>
		/// Set while FrmMainLoad selects the first combo entries, so the SelectedIndexChanged
		/// handlers return at once instead of opening dialogs or filtering a grid that holds no
		/// data yet.
		/// </summary>
		private bool m_bLoadForm = false;
		/// <summary>
		/// Guards against starting again mid-run. It is true while GetData or the generation loop
		/// runs. Both let messages through (DoEvents, message boxes), so a menu click can arrive
		/// during the run; GetData, MnOdswiezClick and MnGenerujClick return at once while it is
		/// set.
		/// </summary>
		private bool m_bProcessing = false;
		
		/// <summary>
		/// Row index recorded by the last CurrentCellChanged. MyResultGridMouseClick uses it as the
		/// other end of a Shift-click range.
		/// </summary>
		private int m_nRowNumber = 0;
		
		/// <summary>
		/// Space-separated ids returned by the frmGrupy and frmCechy dialogs for the '&gt; wybrane
		/// &lt;' entry. DoFilter splits them on single spaces. They are reset to empty each time
		/// that entry is chosen, and stay empty when the dialog is cancelled.
		/// </summary>
		private string m_strWybraneGrupy = "";
		private string m_strWybraneCechy = "";
		
		/// <summary>
		/// Generation parameters. ReadParameters fills them and MnGenerujClick checks and uses
		/// them.
		/// </summary>
		private string m_strParamNrBanku = string.Empty;
		private string m_strParamNazwaBanku = string.Empty;
		private string m_strParamIdRachunku = string.Empty;
		/// <summary>
		/// Stays -1 only when ReadParameters finds no parameter row, and MnGenerujClick refuses to
		/// run below 0. Mode 0 builds numbers from the symbol and falls back to the id, mode 1
		/// builds them from the NIP, and any other value produces no numbers, so nothing is added.
		/// </summary>
		private int m_nParamMode = -1;
		
		/// <summary>
		/// Window size used when the registry holds no saved Width or Height.
		/// </summary>
		private const int m_StartWidth = 950;
		private const int m_StartHeight = 400;
		/// <summary>
		/// Fixed width of the tick-box column that FormatGrid creates.
		/// </summary>
		private const int m_MinColumnWidth = 20;
		
        #region Menu kontekstowe
        private System.Windows.Forms.ToolStripMenuItem mnRachunek;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tbGeneruj;
        private System.Windows.Forms.ToolStripMenuItem mnParametry;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnGeneruj;
        private System.Windows.Forms.ToolStripLabel tslCounter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbKonto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnBank;
        private System.Windows.Forms.ToolStripMenuItem mnCechy;
        private System.Windows.Forms.ToolStripMenuItem mnGrupa;
        private System.Windows.Forms.ToolStripMenuItem mnSymbol;
        private System.Windows.Forms.ToolStripMenuItem mnModul;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.Panel panelWait;
        private System.Windows.Forms.ToolStripLabel lCecha;
        private System.Windows.Forms.ToolStripComboBox tcmbCecha;
        private System.Windows.Forms.ToolStripLabel lGrupa;
        private System.Windows.Forms.ToolStripComboBox tcmbGrupa;
        private System.Windows.Forms.ToolStripMenuItem mnNazwa;
        private System.Windows.Forms.ToolStripMenuItem mnOdznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnZaznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnEdycja;
        private System.Windows.Forms.ToolStripButton tbDeleteFilter;
        private System.Windows.Forms.ToolStripButton tbFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnDeleteFilter;
        private System.Windows.Forms.ToolStripMenuItem mnFilter;
        private System.Windows.Forms.ProgressBar myProgressBar;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		/// <summary>
		/// Every row access in this form goes through myResultGrid.dataView, so row indexes are
		/// positions in the filtered, sorted view, not in the table. SortedColumn counts from 1 and
		/// matches the order of the Uporządkuj items.
		/// </summary>
		private Sirius.GridView myResultGrid;
        private System.Windows.Forms.Label lWait;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnWidok;
        private System.Windows.Forms.ToolStripMenuItem mnZakoncz;
        private System.Windows.Forms.ToolStripMenuItem mnUporzadkuj;
        private System.Windows.Forms.ToolStripMenuItem mnRosnaco;
        private System.Windows.Forms.ToolStripMenuItem mnMalejaco;
        private System.Windows.Forms.ToolStripMenuItem mnOdswiez;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStrip myToolStrip;
        private System.Windows.Forms.MenuStrip myMainMenu;
        #endregion
        
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Copies the ADODB connection string and appends a 100-second connection timeout and
		/// Polish as the session language. A semicolon is added first only when missing, so 'A=1'
		/// and 'A=1;' both become 'A=1;Connection Timeout=100;Current Language=Polish;'. The
		/// connection is only created here; FrmMainLoad opens it.
		/// </summary>
		public frmMain(ADODB.Connection con)
		{
			InitializeComponent();
			string l_Con = con.ConnectionString;
			if (!l_Con[l_Con.Length-1].Equals(';'))
				l_Con+=";";
			l_Con+="Connection Timeout=100;Current Language=Polish;";
			m_Connection = new System.Data.OleDb.OleDbConnection(l_Con);
		}
		
		#region Zdarzenia
		/// <summary>
		/// Runs the startup steps in this order: open the connection and read the parameters, run
		/// the NIP/date gate, update or insert the marker row, bind an empty grid and fill the
		/// combos, load data, switch on the no-account filter, then restore the window. A failed
		/// gate shows a warning, closes the form and returns, so no later step runs.
		/// </summary>
		void FrmMainLoad(object sender, System.EventArgs e)
		{
			#region Deklaracje
			System.Data.OleDb.OleDbCommand myCommand = null;
			DateTime l_DataMax = DateTime.Today;
			// The same value is later written into adr_Gmina of the marker row.
			DateTime l_DataProd = new DateTime(2014, 3, 10);	// Data do kiedy można używać zestawienia
			string[] l_arrNIP = new string[4] 					// Dozwolone NIP-y firm, które używają zestawienia
				{"e11170b8cbd2d74102651cb967fa28e5",
				 "fbf09321614061e7185c8287f1942f7d",
				 "1efe6d584799a0628fb442b60214179f",
				 "ddbe28ad22a3fcdee2f4c60e0586ad04"};
			string l_strPodmiotNIP = "";
			string l_strCurrentNIP = "";
			
			string myStr = "";
			object myValue = null;
			RegistryKey myReg = null;
			System.Data.OleDb.OleDbDataReader myReader = null;
			string myLocation = GeneratorKontBankowych.DataInterface.AppRegistryPath;
			
			int myWidth = 0;
			#endregion
			
			try
			{
				// Opening the connection inside this try means a connection or ReadParameters
				// failure lands in the catch below, which shows the message and calls Close.
				this.m_Connection.Open();
				ReadParameters();
				
				using (myCommand = new System.Data.OleDb.OleDbCommand("", this.m_Connection))
				{
	                #region Pobranie numeru NIP firmy używającej zestawienia
	                // Reads the NIP of the address row with type 8 and object id 1.
	                // l_strCurrentNIP stays empty when the value is NULL or blank.
	                myStr = "SELECT adr_NIP FROM adr__Ewid";
					myStr+= " WHERE (adr_TypAdresu = 8)";
					myStr+= " AND (adr_IdObiektu = 1)";
					myCommand.CommandText = myStr;
					myValue = myCommand.ExecuteScalar();
					if (!Convert.IsDBNull(myValue) && myValue.ToString().Length > 0)
						l_strCurrentNIP = myValue.ToString();
	                #endregion
				}

                // Keeps only the digits, so '12-34 5' becomes '12345', and hashes them with
                // DataInterface.MD5 before comparing them with l_arrNIP. An empty NIP stays empty
                // and matches no entry.
                for (int i = 0; i < l_strCurrentNIP.Length; i++)
				{
					if (char.IsDigit(l_strCurrentNIP, i))
						l_strPodmiotNIP += l_strCurrentNIP[i].ToString();
				}
				if (l_strPodmiotNIP.Length > 0)
					l_strPodmiotNIP = GeneratorKontBankowych.DataInterface.MD5(l_strPodmiotNIP);
                
				// A NIP found in the list skips the date check entirely. Any other NIP compares
				// today and the newest document and settlement dates against l_DataProd.
				if (Array.FindIndex(l_arrNIP, A_strNIP => A_strNIP == l_strPodmiotNIP) == -1)
				{
					#region Pobranie najpóźniejszej daty powstania dokumentu i zapisanego rozliczenia sprzedaży
                    using (myCommand = new System.Data.OleDb.OleDbCommand("", this.m_Connection))
					{
						// Both dates start at today, so a NULL MAX from an empty table leaves
						// l_DataMax at today. l_DataMax can only rise above today.
						DateTime l_Data1 = DateTime.Today;
						DateTime l_Data2 = DateTime.Today;
	                    #region Pobranie najpóźniejszej daty powstania dokumentu
	                    myStr = "SELECT MAX(dok_DataWyst) FROM dok__Dokument";
						myCommand.CommandText = myStr;
						myValue = myCommand.ExecuteScalar();
						if (!Convert.IsDBNull(myValue) && myValue.ToString().Length > 0)
							l_Data1 = (DateTime)myValue;
	                    #endregion
	                    #region Pobranie najpóźniejszej daty zapisanego rozliczenia sprzedaży
	                    myStr = "SELECT MAX(nzf_Data) FROM nz__Finanse";
						myCommand.CommandText = myStr;
						myValue = myCommand.ExecuteScalar();
						if (!Convert.IsDBNull(myValue) && myValue.ToString().Length > 0)
							l_Data2 = (DateTime)myValue;
	                    #endregion
	                    if (DateTime.Compare(l_Data1, l_DataMax) > 0)
							l_DataMax = l_Data1;
						
						if (DateTime.Compare(l_Data2, l_DataMax) > 0)
							l_DataMax = l_Data2;
					}
					#endregion
					
					// l_DataMax is never earlier than today, so the second test covers the first.
					// Exceeding l_DataProd ends the form.
					if (DateTime.Today.CompareTo(l_DataProd) > 0 || l_DataMax.CompareTo(l_DataProd) > 0)
					{
                        #region Wyświetlenie komunikatu i zamknięcie programu
                        MessageBox.Show(this, "Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP " + l_strCurrentNIP + ".",
										"Niepoprawny numer NIP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// Close inside Load ends the form after the handler returns. The return
						// skips the marker row, the grid and the registry steps.
						this.Close();
						return;
                        #endregion
                    }
				}
			}
			catch (Exception err)
			{
				// Shows the error and requests Close. The statements after this block still run
				// afterwards.
				MessageBox.Show(this, "Wystąpił błąd.\n" + err.Message, "Błąd krytyczny", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
			
			#region Uaktualnienie daty formatki w tajemniczym zamiarze umieszczenia tej daty w bazie
            // Keeps a marker row in adr__Ewid whose adr_Symbol equals DataInterface.AppId;
            // ReadParameters reads the same row. If the row exists, its adr_Gmina is set to
            // l_DataProd as yyyy-MM-dd. Otherwise a row is inserted with an id below every
            // existing adr_Id.
            using (myCommand = new System.Data.OleDb.OleDbCommand())
			{
				myCommand.Connection = this.m_Connection;
				myStr = "SELECT MIN(adr_Id) AS w_Id FROM adr__Ewid";
				myCommand.CommandText = myStr;
				myValue = myCommand.ExecuteScalar();
				// The new id is one below the smallest adr_Id and is at most -1. MIN 5 is cut to 0
				// and gives -1, MIN -3 gives -4, and NULL from an empty table gives -1. The same
				// value also fills adr_IdObiektu and adr_TypAdresu.
				int myMinId = 0;
				if (myValue != null && !Convert.IsDBNull(myValue))
					int.TryParse(myValue.ToString(), out myMinId);
				if (myMinId > 0)
					myMinId = 0;
				myMinId--;
				
				myStr = "SELECT COUNT(*) FROM adr__Ewid";
				myStr+= " WHERE (adr_Symbol LIKE '" + DataInterface.AppId + "')";
				myCommand.CommandText = myStr;
				myValue = myCommand.ExecuteScalar();
				// A positive count updates every matching row; zero inserts a single row.
				if (myValue != null && !Convert.IsDBNull(myValue) && Convert.ToInt64(myValue) > 0)
				{
					myStr = "UPDATE adr__Ewid SET adr_Gmina = '" + l_DataProd.ToString("yyyy-MM-dd") + "'";
					myStr+= " WHERE (adr_Symbol LIKE '" + DataInterface.AppId + "')";
				}
				else
				{
					myStr = "INSERT adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Gmina, adr_Symbol)";
					myStr+= " VALUES(" + myMinId.ToString() + ", " + myMinId.ToString() + ", " + myMinId.ToString();
					myStr+= ", '" + l_DataProd.ToString("yyyy-MM-dd") + "'";
					myStr+= ", '" + DataInterface.AppId + "')";
				}
				myCommand.CommandText = myStr;
				myCommand.ExecuteNonQuery();
			}
            #endregion
			
			myReg = null;
			myReader = null;
			
			try
			{
				// Binds an empty table first, so FormatGrid has columns to map styles onto and
				// SortList finds TableStyles[0]. GetData later replaces this view.
				myResultGrid.DataSource = GetTableStructure();
				FormatGrid(myResultGrid);
				
				this.ActiveControl = myResultGrid;
				myResultGrid.Focus();
                // SortChanged keeps the Uporządkuj and direction checks in line with the grid
                // whenever its sort changes.
                myResultGrid.SortChanged += new System.EventHandler(this.SortChanged);
                // Passes the first Uporządkuj item (Symbol) to SortList, which checks it, sets
                // SortedColumn to 1 and sorts.
                SortList(this.mnUporzadkuj.DropDownItems[0], null);

                // Lista wyboru na pasku narzędzi
                using (myCommand = new System.Data.OleDb.OleDbCommand())
				{
					myCommand.Connection = this.m_Connection;
					myStr = "SELECT grk_Id, grk_Nazwa FROM sl_GrupaKh";
					myStr+= " ORDER BY grk_Nazwa";
					myCommand.CommandText = myStr;
					myReader = myCommand.ExecuteReader();
					this.tcmbGrupa.Items.Clear();
					// Fixed entries whose values DoFilter reads: 0 adds no group condition, -1
					// uses the ids picked in the dialog, -2 keeps rows without a group. Database
					// groups with id 0 are skipped so they cannot be taken for the 'all' entry.
					this.tcmbGrupa.Items.Add(new ComboItem("> wszystkie <", 0));
					this.tcmbGrupa.Items.Add(new ComboItem("> wybrane <", -1));
					this.tcmbGrupa.Items.Add(new ComboItem("> brak <", -2));
					while (myReader.Read())
					{
						int myItem = 0;
						int.TryParse(myReader.GetValue(0).ToString(), out myItem);
						if (myItem != 0)
							this.tcmbGrupa.Items.Add(new ComboItem(myReader.GetValue(1).ToString(), myItem));
					}
					myReader.Close();
					
					// Same three fixed entries and the same id-0 skip for contractor features.
					myStr = "SELECT ckh_Id, ckh_Nazwa FROM sl_CechaKh";
					myStr+= " ORDER BY ckh_Nazwa";
					myCommand.CommandText = myStr;
					myReader = myCommand.ExecuteReader();
					this.tcmbCecha.Items.Clear();
					this.tcmbCecha.Items.Add(new ComboItem("> wszystkie <", 0));
					this.tcmbCecha.Items.Add(new ComboItem("> wybrane <", -1));
					this.tcmbCecha.Items.Add(new ComboItem("> brak <", -2));
					while (myReader.Read())
					{
						int myItem = 0;
						int.TryParse(myReader.GetValue(0).ToString(), out myItem);
						if (myItem != 0)
							this.tcmbCecha.Items.Add(new ComboItem(myReader.GetValue(1).ToString(), myItem));
					}
					myReader.Close();
				}
				
				// Selecting index 0 fires SelectedIndexChanged, and the handlers return because of
				// this flag. The flag is cleared right after, so later user choices filter
				// normally.
				this.m_bLoadForm = true;
				if (this.tcmbGrupa.Items.Count > 0)
					this.tcmbGrupa.SelectedIndex = 0;
				
				if (this.tcmbCecha.Items.Count > 0)
					this.tcmbCecha.SelectedIndex = 0;
				this.m_bLoadForm = false;

				// GetData fills the grid. TbKontoClick then flips tbKonto, which starts unchecked,
				// to checked and runs DoFilter, so the form opens showing only contractors without
				// an account, with the counter label filled.
				GetData();
                TbKontoClick(null, null);
				myReg = Registry.CurrentUser.OpenSubKey(myLocation);
				// Jeżeli po pierwszym wywołaniu funkcji OpenSubKey klucz dalej ma
				// wartość null, to klucz jest tworzony
				if (myReg == null)
					myReg = Registry.CurrentUser.CreateSubKey(myLocation);
				if (myReg != null)
				{
					// A saved maximized state wins over any saved bounds. Otherwise width and
					// height default to 950 and 400, and the position defaults to centered on the
					// primary screen.
					myValue = myReg.GetValue("State", FormWindowState.Normal);
					if ((int)myValue == (int)FormWindowState.Maximized)
						WindowState = FormWindowState.Maximized;
					else
					{
						myWidth = m_StartWidth;
						myValue = myReg.GetValue("Width", myWidth);
						int.TryParse(myValue.ToString(), out myWidth);
						Width = myWidth;
						
						myWidth = m_StartHeight;
						myValue = myReg.GetValue("Height", myWidth);
						int.TryParse(myValue.ToString(), out myWidth);
						Height = myWidth;
						
						// Centering example: a 1920-pixel-wide screen and width 950 give X =
						// (1920-950)/2 = 485. A saved X replaces it.
						myWidth = (Screen.PrimaryScreen.Bounds.Width - Width)/2;
						myValue = myReg.GetValue("X", myWidth);
						int.TryParse(myValue.ToString(), out myWidth);
						Left = myWidth;
						
						myWidth = (Screen.PrimaryScreen.Bounds.Height - Height)/2;
						myValue = myReg.GetValue("Y", myWidth);
						int.TryParse(myValue.ToString(), out myWidth);
						Top = myWidth;
					}
					// Re-centers the wait panel over the grid for the restored size.
					FrmMainResizeEnd(null, null);
					myReg.Close();
				}
			}
			catch (Exception err)
			{
				// Passes the exception on out of Load. Writing 'throw err' restarts its stack
				// trace at this line.
				throw err;
			}
		}

		/// <summary>
		/// Also runs when Load closed the form early. It closes and disposes the shared connection,
		/// then saves window placement and row height.
		/// </summary>
		void FrmMainFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (m_Connection != null)
			{
				if (m_Connection.State == System.Data.ConnectionState.Open)
					m_Connection.Close();
				m_Connection.Dispose();
			}
			
			WriteToRegistry();
		}

		void FrmMainResizeEnd(object sender, System.EventArgs e)
		{
			// Centers the wait panel over the grid. A grid 942 wide at Left 0 and a panel 167 wide
			// give Left = (942-167)/2 = 387.
			panelWait.Top = myResultGrid.Top + (myResultGrid.Height - panelWait.Height) / 2;
			panelWait.Left = myResultGrid.Left + (myResultGrid.Width - panelWait.Width) / 2;
		}

		/// <summary>
		/// First toggles the clicked tick-box cell. With Shift held it then sets, but never clears,
		/// ticks on a range. Only one loop runs: the first covers m_nRowNumber up to but not
		/// including the current row, the second covers the current row up to but not including
		/// m_nRowNumber.
		/// </summary>
		void MyResultGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CheckUnCheckRow(true, e.X, e.Y);
			
			if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				for (int i = this.m_nRowNumber; i < this.myResultGrid.CurrentRowIndex; i++)
					this.myResultGrid.dataView[i]["w_IsSelect"] = 1;
				
				for (int i = this.myResultGrid.CurrentRowIndex; i < this.m_nRowNumber; i++)
					this.myResultGrid.dataView[i]["w_IsSelect"] = 1;
			}
		}
		
		void MyResultGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Space toggles the current row. The hit test is skipped because there is no mouse
			// position.
			if (e.KeyCode == Keys.Space)
				CheckUnCheckRow(false, 0, 0);
		}
		
		void MyResultGridCurrentCellChanged(object sender, System.EventArgs e)
		{
			this.m_nRowNumber = this.myResultGrid.CurrentRowIndex;
		}

		void MnOdswiezClick(object sender, System.EventArgs e)
		{
			// The sort column is read before GetData, which resets sorting to column 1 ascending.
			// SortedColumn counts from 1 and the menu from 0, so column 3 maps to DropDownItems[2]
			// (Rachunek). The direction is not restored.
			int myNumber = this.myResultGrid.SortedColumn-1;
			
			if (this.m_bProcessing)
				return;
			
			GetData();
			// GetData builds a fresh view with no RowFilter, so DoFilter re-applies the current
			// conditions. All ticks are lost because every row is rebuilt.
			DoFilter();
			
			SortList(this.mnUporzadkuj.DropDownItems[myNumber], null);
		}
		
		/// <summary>
		/// Does nothing when already unfiltered. Otherwise it moves the menu and toolbar checks to
		/// the unfiltered state, closes and drops the dialog so DoFilter ignores its fields,
		/// refilters, and clears every tick, including ticks on hidden rows.
		/// </summary>
		void MnDeleteFilterClick(object sender, System.EventArgs e)
		{
			if (this.mnDeleteFilter.Checked)
				return;
			
			this.mnFilter.Checked = false;
			this.mnDeleteFilter.Checked = true;
			this.tbFilter.Checked = false;
			this.tbDeleteFilter.Checked = true;
			if (this.myFilter != null)
			{
				this.myFilter.Close();
				this.myFilter = null;
			}
			DoFilter();
			
			MnOdznaczWszystkieClick(null, null);
		}

		/// <summary>
		/// The dialog instance is reused, so earlier entries reappear. OK refilters and clears all
		/// ticks. Any other result goes to MnDeleteFilterClick, whose early return does not fire
		/// because mnDeleteFilter was just unchecked above, so the check states are reset.
		/// </summary>
		void MnFilterClick(object sender, System.EventArgs e)
		{
			this.mnFilter.Checked = true;
			this.mnDeleteFilter.Checked = false;
			this.tbFilter.Checked = true;
			this.tbDeleteFilter.Checked = false;
			
			if (this.myFilter == null)
				this.myFilter = new frmFilterKontrahenci();
			this.myFilter.ShowDialog(this);

			if (this.myFilter.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				DoFilter();
				
				MnOdznaczWszystkieClick(null, null);
			}
			else
				MnDeleteFilterClick(null, null);
		}
		
		/// <summary>
		/// First clears ticks on every table row, including rows the filter hides, then ticks the
		/// rows visible through the view. The selection afterwards equals the filtered set, which
		/// is what MnGenerujClick walks.
		/// </summary>
		void MnZaznaczWszystkieClick(object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.myResultGrid.dataView.Table.Rows.Count; i++)
			{
				this.myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}
			for (int i = 0; i < this.myResultGrid.dataView.Count; i++)
			{
				this.myResultGrid.dataView[i]["w_IsSelect"] = 1;
			}
			this.myResultGrid.Invalidate();
		}

		/// <summary>
		/// Clears ticks on every table row, whether visible or not.
		/// </summary>
		void MnOdznaczWszystkieClick(object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.myResultGrid.dataView.Table.Rows.Count; i++)
			{
				this.myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}
			this.myResultGrid.Invalidate();
		}
		
		void MnZakonczClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Returns while m_bLoadForm is set. The '&gt; wybrane &lt;' entry (-1) resets the id list
		/// and opens frmGrupy: OK stores Wybrane and the count, cancel leaves the list empty and
		/// the count 0. Other entries clear the label. DoFilter runs in every case.
		/// </summary>
		void TcmbGrupaSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.m_bLoadForm)
				return;
			
			int myItem = 0;
			this.lGrupa.Text = "";
			int.TryParse(((ComboItem)this.tcmbGrupa.Items[this.tcmbGrupa.SelectedIndex]).Value.ToString(), out myItem);
			if (myItem == -1)
			{
				this.m_strWybraneGrupy = "";
				
				myItem = 0;
				frmGrupy form = new frmGrupy(m_Connection.ConnectionString, true);
				form.ShowDialog(this);
				if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					this.m_strWybraneGrupy = form.Wybrane;
					myItem = form.IloscWybranych;
				}
                #region Switch
                // Label plural: 1 gives '1 grupa', 2 to 4 give 'grupy', every other count gives
                // 'grup', e.g. '0 grup', '5 grup', '22 grup'. SelectedIndexChanged fires only when
                // the index changes, so opening the dialog again requires choosing another entry
                // first.
                this.lGrupa.Text = myItem.ToString();
				switch (myItem)
				{
					case 1:
						this.lGrupa.Text+= " grupa";
						break;
					case 2:
					case 3:
					case 4:
						this.lGrupa.Text+= " grupy";
						break;
					default:
						this.lGrupa.Text+= " grup";
						break;
				}
                #endregion
            }
			
			DoFilter();
		}

		/// <summary>
		/// Same flow as the group combo, using frmCechy and m_strWybraneCechy, with labels '1
		/// cecha', 2 to 4 'cechy', otherwise 'cech'.
		/// </summary>
		void TcmbCechaSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.m_bLoadForm)
				return;
			
			int myItem = 0;
			this.lCecha.Text = "";
			int.TryParse(((ComboItem)this.tcmbCecha.Items[this.tcmbCecha.SelectedIndex]).Value.ToString(), out myItem);
			if (myItem == -1)
			{
				this.m_strWybraneCechy = "";
				
				myItem = 0;
				frmCechy form = new frmCechy(m_Connection.ConnectionString, true);
				form.ShowDialog(this);
				if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					this.m_strWybraneCechy = form.Wybrane;
					myItem = form.IloscWybranych;
				}
                #region Switch
                this.lCecha.Text = myItem.ToString();
				switch (myItem)
				{
					case 1:
						this.lCecha.Text+= " cecha";
						break;
					case 2:
					case 3:
					case 4:
						this.lCecha.Text+= " cechy";
						break;
					default:
						this.lCecha.Text+= " cech";
						break;
				}
                #endregion
            }
			
			DoFilter();
		}
		
		/// <summary>
		/// The button does not toggle itself, so this handler flips it. DoFilter turns the checked
		/// state into w_Konto = ''.
		/// </summary>
		void TbKontoClick(object sender, System.EventArgs e)
		{
			this.tbKonto.Checked = !this.tbKonto.Checked;
			
			DoFilter();
		}

		/// <summary>
		/// Checks the parameters, the ticked rows and consent to replace accounts. Each ticked
		/// visible row gets a candidate number, dropped if an active ('N') account already has it.
		/// One transaction per contractor then marks the old account 'U', inserts the new one and
		/// updates the ins_ident counter. A failing contractor is rolled back without stopping the
		/// rest; the grid is reloaded and the count reported.
		/// </summary>
		void MnGenerujClick(object sender, System.EventArgs e)
		{
			if (this.m_bProcessing)
				return;
			#region Sprawdzenie czy wprowadzono parametry  generowania numerów obiektów
			// A non-blank bank number is required here; GenerateAccountNumber also rejects any
			// non-digit character.
			if (this.m_strParamNrBanku.Trim().Length == 0)
			{
                #region Wyświetlenie komunikatu i wyjście z procedury
                MessageBox.Show(this, "Nie wybrano w parametrach numeru banku.", "Brak parametru.", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
                #endregion
            }
			
			if (this.m_strParamIdRachunku.Trim().Length == 0)
			{
                #region Wyświetlenie komunikatu i wyjście z procedury
                MessageBox.Show(this, "Nie podano w parametrach identyfikatora rachunku.", "Brak parametru.", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
                #endregion
            }
			
			// Below 0 only when ReadParameters found no parameter row.
			if (this.m_nParamMode < 0)
			{
                #region Wyświetlenie komunikatu i wyjście z procedury
                MessageBox.Show(this, "Nie wybrano w parametrach sposobu pobierania numeru identyfikacyjnego kontrahenta.", "Brak parametru.", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
                #endregion
            }
			#endregion
			
			#region Deklaracje
			int myCount = 0;
			bool myAccount = false;
			#endregion
			
			// Scans only rows visible through the view. It stops once a tick and a ticked row with
			// an account are both found, so myCount serves only as a nonzero test, not as a total.
			for (int i = 0; i < this.myResultGrid.dataView.Count; i++)
			{
				if (this.myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
					myCount++;
				if (!myAccount && this.myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1" && this.myResultGrid.dataView[i]["w_Konto"].ToString().Trim().Length > 0)
					myAccount = true;
				
				if (myCount > 0 && myAccount)
					break;
			}
			
            #region Sprawdzenie czy wybrano kontrahentów
			if (myCount == 0)
			{
                #region Wyświetlenie komunikatu i wyjście z procedury
                MessageBox.Show(this, "Nie wybrano w żadnego kontrahenta do generowania numeru rachunku bankowego.", "Brak wyboru.", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
                #endregion
            }
			
			// The default button is No, and answering No returns before anything is written.
			if (myAccount && MessageBox.Show(this, "Wybrano kontrahentów, którzy mają już przypisany rachunek bankowy.\n" +
			                                 "Rachunek ten zostanie usunięty. Czy kontynuować?", "Istniejące rachunki",
			                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
			    DialogResult.No)
				return;
            #endregion
            #region Dodania rachunków
            #region Deklaracje
            // The cursor is saved so the finally block can restore it. The finally also hides the
            // wait panel and clears m_bProcessing even when an exception leaves the loop.
            Cursor l_Cur = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			this.panelWait.Visible = true;
			this.m_bProcessing = true;
			string myStr = string.Empty;
			object myRes = null;
			int myCountAdd = 0;
			#endregion
			try
			{
			for (int i = 0; i < this.myResultGrid.dataView.Count; i++)
			{
				if (this.myResultGrid.dataView[i]["w_IsSelect"].ToString() != "1")
					continue;
				
				string myAccountNr = string.Empty;
				// Mode 0 first tries the contractor symbol. The result is empty when the symbol
				// has a non-digit, and it is dropped when an active account already uses it. The
				// contractor id is then tried the same way, so symbol 'K001' falls back to an id
				// such as 57.
				if (m_nParamMode == 0)
				{
					myAccountNr = GenerateAccountNumber(m_strParamNrBanku, m_strParamIdRachunku, myResultGrid.dataView[i]["w_Symbol"].ToString());
					if (myAccountNr.Length > 0)
					{
						#region Sprawdzenie czy jest taki rachunek
						using (System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand())
						{
							myCommand.Connection = m_Connection;
							myStr = "SELECT rb_Id FROM rb__RachBankowy";
							myStr+= " WHERE rb_Numer = '" + myAccountNr + "'";
							myStr+= " AND (rb_Status = 'N')";
							myCommand.CommandText = myStr;
							myRes = myCommand.ExecuteScalar();
							if (myRes != null && !Convert.IsDBNull(myRes))
								myAccountNr = string.Empty;
						}
						#endregion
					}
					
					if (myAccountNr.Length == 0)
					{
						#region Generowanie na podstawie identyfikatora kontrahenta
						myAccountNr = GenerateAccountNumber(m_strParamNrBanku, m_strParamIdRachunku, myResultGrid.dataView[i]["w_Id"].ToString());
						#endregion
					}
					
					if (myAccountNr.Length > 0)
					{
						#region Sprawdzenie czy jest taki rachunek
						using (System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand())
						{
							myCommand.Connection = m_Connection;
							myStr = "SELECT rb_Id FROM rb__RachBankowy";
							myStr+= " WHERE rb_Numer = '" + myAccountNr + "'";
							myStr+= " AND (rb_Status = 'N')";
							myCommand.CommandText = myStr;
							myRes = myCommand.ExecuteScalar();
							if (myRes != null && !Convert.IsDBNull(myRes))
								myAccountNr = string.Empty;
						}
						#endregion
					}
				}
				else if (m_nParamMode == 1)
				{
					// Mode 1 strips dashes and spaces from the NIP, so '12-34 56' becomes
					// '123456', then checks for duplicates as mode 0 does.
					myAccountNr = GenerateAccountNumber(m_strParamNrBanku, m_strParamIdRachunku, myResultGrid.dataView[i]["w_NIP"].ToString().Replace("-", "").Replace(" ", "").Trim());
					if (myAccountNr.Length > 0)
					{
						#region Sprawdzenie czy jest taki rachunek
						using (System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand())
						{
							myCommand.Connection = m_Connection;
							myStr = "SELECT rb_Id FROM rb__RachBankowy";
							myStr+= " WHERE rb_Numer = '" + myAccountNr + "'";
							myStr+= " AND (rb_Status = 'N')";
							myCommand.CommandText = myStr;
							myRes = myCommand.ExecuteScalar();
							if (myRes != null && !Convert.IsDBNull(myRes))
								myAccountNr = string.Empty;
						}
						#endregion
					}
				}
				// A row whose every candidate failed or collided is skipped and not counted.
				if (myAccountNr.Length == 0)
					continue;
				
				using (System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand())
				{
					System.Data.OleDb.OleDbTransaction myTransaction = null;
					try
					{
						myCommand.Connection = m_Connection;
						// Each contractor gets its own transaction on the shared connection, so
						// one contractor's failure leaves the others' committed work in place.
						myTransaction = m_Connection.BeginTransaction();
						myCommand.Transaction = myTransaction;
						
						#region Ewentualne usunięcie poprzedniego rachunku
						int myIdRachunku = 0;
						// w_IdRach is the primary active account GetData found, or 0 if none. That
						// account gets status 'U' inside the same transaction rather than being
						// deleted.
						int.TryParse(this.myResultGrid.dataView[i]["w_IdRach"].ToString(), out myIdRachunku);
						if (myIdRachunku > 0)
						{
							#region Usuń stary rachunek
							myStr = "UPDATE rb__RachBankowy SET rb_Status = 'U'";
							myStr+= " WHERE rb_Id = " + myIdRachunku.ToString();
							myCommand.CommandText = myStr;
							myCommand.ExecuteNonQuery();
							#endregion
						}
						#endregion

                        #region Wygenerowanie wartości Id i dodanie nowego rachunku
                        // The new id is MAX(rb_Id)+1, read inside the transaction. An empty table
                        // gives 1.
                        int myMaxRachunek = 0;
						myStr = "SELECT MAX(rb_Id) FROM rb__RachBankowy";
						myCommand.CommandText = myStr;
						myRes = myCommand.ExecuteScalar();
						if (myRes != null && !Convert.IsDBNull(myRes))
							int.TryParse(myRes.ToString(), out myMaxRachunek);
						myMaxRachunek++;

						// The two ? placeholders take the parameters in the order they are added,
						// rb_Numer first and rb_Bank second; OleDb matches by position and the @
						// names play no part. The row is type 1, primary, PLN, status 'N' and
						// linked to w_Id.
						myStr = "INSERT INTO rb__RachBankowy (rb_Id,rb_Nazwa,rb_TypObiektu,rb_Numer,rb_Bank,rb_IBAN,rb_IdWaluty,rb_Podstawowy,rb_Opis,rb_Analityka,rb_Status,rb_IdObiektu," +
							"rb_ZFSS,rb_US,rb_PodstawowyWirtualny,rb_Mnemonik,rb_Licznik,rb_Wirtualny,rb_TypIdentyfikacjiPlatnosci)";
						myStr+= " VALUES(" + myMaxRachunek.ToString() + ",'Rachunek',1,?,?,1,'PLN',1,NULL,NULL,'N'," + myResultGrid.dataView[i]["w_Id"].ToString() + ",0,0,0,NULL,0,0,0)";
						myCommand.CommandText = myStr;
						myCommand.Parameters.Clear();
						myCommand.Parameters.AddWithValue("@Numer", myAccountNr);
						myCommand.Parameters.AddWithValue("@Bank", m_strParamNazwaBanku);
						myCommand.ExecuteNonQuery();
						myCommand.Parameters.Clear();
						
						// Sets the rb__RachBankowy entry of ins_ident to one past the id just
						// used, creating the entry when missing. Inserting id 41 leaves
						// ido_wartosc at 42.
						myStr = "IF NOT EXISTS ( SELECT [ido_nazwa ] FROM [ins_ident] WHERE  [ido_nazwa] = 'rb__RachBankowy')";
						myStr+= " INSERT INTO [ins_ident]([ido_wartosc], [ido_nazwa], [ido_minIdValue]) VALUES(" + (myMaxRachunek+1).ToString() + ", 'rb__RachBankowy', 0)";
						myStr+= " ELSE ";
						myStr+= "UPDATE [ins_ident] SET [ido_wartosc]=" + (myMaxRachunek+1).ToString() + " WHERE [ido_nazwa]='rb__RachBankowy'";
						myCommand.CommandText = myStr;
						myCommand.ExecuteNonQuery();
						
						myTransaction.Commit();
						myCountAdd++;
                        #endregion
                    }
					catch (Exception err)
					{
						// Commit and myCountAdd++ run only after all statements succeed. Here the
						// error is shown, the work is rolled back, and the loop continues with the
						// next row.
						MessageBox.Show(err.Message);
						if (myTransaction != null)
							myTransaction.Rollback();
					}
				}
			}
			}
			finally
			{
				this.Cursor = l_Cur;
				this.panelWait.Visible = false;
				this.m_bProcessing = false;
			}
			// Must follow the finally block, because MnOdswiezClick returns at once while
			// m_bProcessing is set. The reload shows the new accounts and clears all ticks.
			MnOdswiezClick(null, null);
			
            #region Wyświetlenie komunikatu końcowego
            // The count covers committed contractors only; skipped and rolled-back rows are
            // excluded.
            MessageBox.Show(this, "Wygenerowano " + myCountAdd.ToString() + " rachunków.", "Podsumowanie");
            #endregion
            #endregion
        }

		void MnParametryClick(object sender, System.EventArgs e)
		{
            // The dialog gets the shared connection. Parameters are re-read only when it returns
            // OK.
            using (frmParametry form = new frmParametry(this.m_Connection))
            {
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    ReadParameters();
            }
        }
		#endregion

		#region Struktura tabeli
		/// <summary>
		/// GetData fills rows by position, so this column order is a contract: 0 w_IsSelect, 1
		/// w_Symbol, 2 w_Nazwa, 3 w_Konto, 4 w_Bank, 5 w_Grupa, 6 w_Cechy, 7 w_Id, 8 w_IdGrupy, 9
		/// w_IdCechy, 10 w_IdRach, 11 w_NIP. Adding or moving a column must be mirrored there. The
		/// table name 'tabela' is what FormatGrid's style maps to.
		/// </summary>
		private System.Data.DataView GetTableStructure()
		{
			System.Data.DataView myDataView = new System.Data.DataView();
			myDataView.Table = new System.Data.DataTable("tabela");
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_IsSelect", System.Type.GetType("System.Int32")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_Symbol", System.Type.GetType("System.String")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_Nazwa", System.Type.GetType("System.String")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_Konto", System.Type.GetType("System.String")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_Bank", System.Type.GetType("System.String")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_Grupa", System.Type.GetType("System.String")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_Cechy", System.Type.GetType("System.String")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_Id", System.Type.GetType("System.Int32")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_IdGrupy", System.Type.GetType("System.Int32")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_IdCechy", System.Type.GetType("System.String")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_IdRach", System.Type.GetType("System.Int32")));
			myDataView.Table.Columns.Add(new System.Data.DataColumn("w_NIP", System.Type.GetType("System.String")));
			
			return myDataView;
		}

		/// <summary>
		/// Loads four result sets through DataInterface.GetDataView and joins them in memory. Each
		/// contractor row is built by applying a RowFilter to the account, group and feature views.
		/// DoEvents between steps keeps the wait panel painted, so m_bProcessing is set first. The
		/// new view replaces the grid source, so the RowFilter and ticks are gone; callers needing
		/// a filter run DoFilter afterwards.
		/// </summary>
		private void GetData()
		{
			System.Windows.Forms.Cursor myCursor = this.Cursor;
			object[] myArray = null;
			string myStr = "";
			if (this.m_bProcessing)
				return;
			
			this.m_bProcessing = true;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.myProgressBar.Visible = false;
			this.panelWait.Visible = true;
			this.Refresh();
			
			// Takes contractors that are neither blocked nor persons, joined to their type-1
			// address rows. A contractor with several type-1 addresses yields one row per address.
			myStr = "SELECT kh_Id, kh_Symbol, adr_Nazwa, ISNULL(kh_IdGrupa,0) AS kh_IdGrupa, adr_NIP FROM kh__Kontrahent";
			myStr+= " INNER JOIN adr__Ewid ON kh__Kontrahent.kh_Id=adr__Ewid.adr_IdObiektu";
			myStr+= " WHERE (adr_TypAdresu = 1) AND (kh_Zablokowany = 0) AND (kh_Osoba = 0)";
			System.Data.DataView myKontrahent = GeneratorKontBankowych.DataInterface.GetDataView(this.m_Connection, myStr, new string[] {"kh_Id", "kh_Symbol",
				                                                                                                                        "adr_Nazwa", "kh_IdGrupa", "adr_NIP"});
			System.Windows.Forms.Application.DoEvents();

			// Only type-1, primary, active ('N') accounts are loaded. When a contractor has
			// several, the first row of the filtered view is shown.
			myStr = "SELECT rb_IdObiektu, rb_Numer, rb_Bank, rb_Id FROM rb__RachBankowy";
			myStr+= " WHERE (rb_TypObiektu = 1) AND (rb_Podstawowy = 1) AND (rb_Status = 'N')";
			System.Data.DataView myRachunek = GeneratorKontBankowych.DataInterface.GetDataView(this.m_Connection, myStr, new string[] {"rb_IdObiektu", "rb_Numer", "rb_Bank", "rb_Id"});
			System.Windows.Forms.Application.DoEvents();

			myStr = "SELECT grk_Id, grk_Nazwa FROM sl_GrupaKh";
			System.Data.DataView myGrupaKh = GeneratorKontBankowych.DataInterface.GetDataView(this.m_Connection, myStr, new string[] {"grk_Id", "grk_Nazwa"});
			System.Windows.Forms.Application.DoEvents();

			// Each contractor-feature link is read with its feature name.
			myStr = "SELECT ck_IdKhnt, ck_IdCecha, ckh_Nazwa FROM kh_CechaKh INNER JOIN sl_CechaKh ON kh_CechaKh.ck_IdCecha=sl_CechaKh.ckh_Id";
			System.Data.DataView myCechaKh = GeneratorKontBankowych.DataInterface.GetDataView(this.m_Connection, myStr, new string[] {"ck_IdKhnt", "ck_IdCecha", "ckh_Nazwa"});
			System.Windows.Forms.Application.DoEvents();
			
			System.Data.DataView myTableView = GetTableStructure();
			myTableView.Table.Clear();
			myTableView.Table.BeginLoadData();
			
			this.myProgressBar.Minimum = 0;
			// Value runs from 1 to Count and reaches Maximum on the last contractor. With no
			// contractors, Maximum and Value stay 0.
			this.myProgressBar.Maximum = myKontrahent.Count;
			this.myProgressBar.Value = this.myProgressBar.Minimum;
			this.myProgressBar.Visible = true;
			for (int i = 0; i < myKontrahent.Count; i++)
			{
				string myIdCech = "";
				string myNazwyCech = "";
				
				System.Windows.Forms.Application.DoEvents();
				this.myProgressBar.Value = i + 1;
				
				myArray = new object[myTableView.Table.Columns.Count];
				myArray[0] = 0;
				myArray[1] = myKontrahent[i]["kh_Symbol"];
				myArray[2] = myKontrahent[i]["adr_Nazwa"];
				myArray[7] = myKontrahent[i]["kh_Id"];
				myArray[8] = myKontrahent[i]["kh_IdGrupa"];
				myArray[11] = myKontrahent[i]["adr_NIP"];
				// kh_Id is numeric, so it goes into the RowFilter without quotes. Every contractor
				// re-filters the whole account view.
				myRachunek.RowFilter = "rb_IdObiektu = " + myKontrahent[i]["kh_Id"].ToString();
				if (myRachunek.Count > 0)
				{
					myArray[3] = myRachunek[0]["rb_Numer"];
					myArray[4] = myRachunek[0]["rb_Bank"];
					myArray[10] = myRachunek[0]["rb_Id"];
				}
				else
				{
					myArray[3] = "";
					myArray[4] = "";
					myArray[10] = 0;
				}
				
				myArray[5] = "";
				// Group id 0, which the query's ISNULL produces for a missing group, leaves the
				// name blank without a lookup.
				if (myKontrahent[i]["kh_IdGrupa"].ToString() != "0")
				{
					myGrupaKh.RowFilter = "grk_Id = " + myKontrahent[i]["kh_IdGrupa"].ToString();
					if (myGrupaKh.Count > 0)
					{
						myArray[5] = myGrupaKh[0]["grk_Nazwa"];
					}
				}
				
				myCechaKh.RowFilter = "ck_IdKhnt = " + myKontrahent[i]["kh_Id"].ToString();
				for (int j = 0; j < myCechaKh.Count; j++)
				{
					// Ids build up as ' <3> <7>' and names as ', A, B'; the trims turn them into
					// '<3> <7>' and 'A, B'. The angle brackets let DoFilter match '%<3>%' without
					// also matching 13 or 30.
					myIdCech+=" <" + myCechaKh[j]["ck_IdCecha"].ToString() + ">";
					myNazwyCech+=", " + myCechaKh[j]["ckh_Nazwa"].ToString();
				}
				myArray[6] = myNazwyCech.TrimStart(',').TrimStart();
				myArray[9] = myIdCech.TrimStart();
				
				myTableView.Table.Rows.Add(myArray);
			}
			myTableView.Table.EndLoadData();
			System.Windows.Forms.Application.DoEvents();
			
			// The grid is rebound to the new view and restyled, since FormatGrid takes the
			// ListNumber of each column from the bound table.
			myResultGrid.DataSource = myTableView;
			FormatGrid(myResultGrid);
			// Sorting is reset to Symbol ascending here. MnOdswiezClick re-applies the earlier
			// column afterwards.
			myResultGrid.SortAscent = true;
			myResultGrid.SortedColumn = 1;
			myResultGrid.MakeSort();
			
			this.ActiveControl = this.myResultGrid;
			this.myResultGrid.Focus();
			System.Windows.Forms.Application.DoEvents();
			this.Cursor = myCursor;
			this.panelWait.Visible = false;
			this.myProgressBar.Visible = false;
			this.m_bProcessing = false;
			this.Refresh();
			this.myResultGrid.Focus();
		}
		#endregion

        #region Formatowanie kontrolki
        /// <summary>
        /// Replaces the grid's table style with a tick-box column bound to w_IsSelect, using 1 for
        /// ticked, 0 for unticked and no null state, followed by six text columns. Each text column
        /// width is read from the registry under its header text, defaulting to 110, 170, 150, 150,
        /// 130 and 150. The empty header on the tick column is what lets SortList skip it.
        /// </summary>
        private void FormatGrid(Sirius.GridView gv)
		{
			DataGridTableStyle myTable = new DataGridTableStyle();
			System.Windows.Forms.DataGridColumnStyle myColumn = null;
			RegistryKey myReg = null;
			int myWidth = 0;
			
			gv.RegisterPrefsPath = DataInterface.AppRegistryPath;
			myReg = Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);
			if (myReg == null)
				myReg = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);
			
			myColumn = new System.Windows.Forms.DataGridBoolColumn();
			myColumn.Width = m_MinColumnWidth;
			myColumn.MappingName = "w_IsSelect";
			myColumn.HeaderText = "";
			myColumn.ReadOnly = false;
			((System.Windows.Forms.DataGridBoolColumn)myColumn).AllowNull = false;
			((System.Windows.Forms.DataGridBoolColumn)myColumn).TrueValue = 1;
			((System.Windows.Forms.DataGridBoolColumn)myColumn).FalseValue = 0;
			myTable.GridColumnStyles.Add(myColumn);
			
			myColumn = new TextColumn(gv, gv.Font);
			myColumn.MappingName = "w_Symbol";
			((TextColumn)myColumn).ListNumber = gv.dataView.Table.Columns.IndexOf(myColumn.MappingName);
			myColumn.HeaderText = "Symbol";
			myColumn.ReadOnly = false;
			myWidth = 110;
			if (myReg != null)
				int.TryParse(myReg.GetValue(myColumn.HeaderText, myWidth).ToString(), out myWidth);
			myColumn.Width = myWidth;
			myTable.GridColumnStyles.Add(myColumn);
			
			myColumn = new TextColumn(gv, gv.Font);
			myColumn.MappingName = "w_Nazwa";
			((TextColumn)myColumn).ListNumber = gv.dataView.Table.Columns.IndexOf(myColumn.MappingName);
			myColumn.HeaderText = "Nazwa";
			myColumn.ReadOnly = false;
			myWidth = 170;
			if (myReg != null)
				int.TryParse(myReg.GetValue(myColumn.HeaderText, myWidth).ToString(), out myWidth);
			myColumn.Width = myWidth;
			myTable.GridColumnStyles.Add(myColumn);
			
			myColumn = new TextColumn(gv, gv.Font);
			myColumn.MappingName = "w_Konto";
			((TextColumn)myColumn).ListNumber = gv.dataView.Table.Columns.IndexOf(myColumn.MappingName);
			myColumn.HeaderText = "Rachunek";
			myColumn.ReadOnly = false;
			myWidth = 150;
			if (myReg != null)
				int.TryParse(myReg.GetValue(myColumn.HeaderText, myWidth).ToString(), out myWidth);
			myColumn.Width = myWidth;
			myTable.GridColumnStyles.Add(myColumn);
			
			myColumn = new TextColumn(gv, gv.Font);
			myColumn.MappingName = "w_Bank";
			((TextColumn)myColumn).ListNumber = gv.dataView.Table.Columns.IndexOf(myColumn.MappingName);
			myColumn.HeaderText = "Bank";
			myColumn.ReadOnly = false;
			myWidth = 150;
			if (myReg != null)
				int.TryParse(myReg.GetValue(myColumn.HeaderText, myWidth).ToString(), out myWidth);
			myColumn.Width = myWidth;
			myTable.GridColumnStyles.Add(myColumn);

			myColumn = new TextColumn(gv, gv.Font);
			myColumn.MappingName = "w_Grupa";
			((TextColumn)myColumn).ListNumber = gv.dataView.Table.Columns.IndexOf(myColumn.MappingName);
			myColumn.HeaderText = "Grupa";
			myColumn.ReadOnly = false;
			myWidth = 130;
			if (myReg != null)
				int.TryParse(myReg.GetValue(myColumn.HeaderText, myWidth).ToString(), out myWidth);
			myColumn.Width = myWidth;
			myTable.GridColumnStyles.Add(myColumn);
			
			myColumn = new TextColumn(gv, gv.Font);
			myColumn.MappingName = "w_Cechy";
			((TextColumn)myColumn).ListNumber = gv.dataView.Table.Columns.IndexOf(myColumn.MappingName);
			myColumn.HeaderText = "Cechy";
			myColumn.ReadOnly = false;
			myWidth = 150;
			if (myReg != null)
				int.TryParse(myReg.GetValue(myColumn.HeaderText, myWidth).ToString(), out myWidth);
			myColumn.Width = myWidth;
			myTable.GridColumnStyles.Add(myColumn);
			
			// The default row height is 1.25 times the form font height, truncated, times
			// gv.RowLines: a font height of 13 with RowLines 1 gives 16. A RowHeight saved by
			// WriteToRegistry overrides it.
			myWidth = (int)(this.Font.GetHeight()*1.25)*gv.RowLines;
			int.TryParse(myReg.GetValue("RowHeight", myWidth).ToString(), out myWidth);
			gv.RowHeight = myWidth;
			myReg.Close();
				
			// Clearing drops the style set in InitializeComponent and any earlier one, so after
			// this call TableStyles[0] is the new style. SortList, SortChanged's data and
			// GetColumnBounds read that index.
			gv.TableStyles.Clear();
			
			myTable.AllowSorting = false;
			myTable.AlternatingBackColor = Color.FromArgb(240, 240, 240);
			myTable.BackColor = Color.White;
			myTable.ColumnHeadersVisible = true;
			myTable.DataGrid = gv;
			myTable.ForeColor = gv.ForeColor;
			myTable.GridLineColor = Color.FromArgb(231, 231, 234);
			myTable.HeaderBackColor = Color.Gray;
			myTable.HeaderForeColor = Color.FromArgb(255, 255, 255);
			// The style applies only when MappingName equals the bound table's name, 'tabela'.
			myTable.MappingName = gv.dataView.Table.TableName;
			myTable.RowHeadersVisible = false;
			myTable.RowHeaderWidth = 0;
			myTable.SelectionBackColor = Color.FromArgb(12, 7, 169);
			myTable.SelectionForeColor = Color.FromArgb(255, 255, 255);
				
			gv.TableStyles.Add(myTable);
		}
		#endregion

        #region Filtr
        /// <summary>
        /// Builds one RowFilter from every active condition, joined with AND, and applies it to the
        /// grid view. It then refreshes the binding and sets the counter to visible/total, e.g.
        /// 'Ilość pozycji: 12/340'. The base clause w_Id &lt;&gt; -1 gives each later clause an AND
        /// to attach to, e.g. (w_Id &lt;&gt; -1) AND (w_Konto = '') AND (w_IdGrupy = 4).
        /// </summary>
        private void DoFilter()
		{
			string myFilterStr = "";
			int myItem = 0;
			
			myFilterStr = "(w_Id <> -1)";
			
			if (this.tbKonto.Checked)
				myFilterStr+= " AND (w_Konto = '')";
			
			if (this.myFilter != null)
			{
				if (this.myFilter.txtSymbol.Text.Trim().Length > 0)
					myFilterStr+= " AND (w_Symbol LIKE '%" + this.myFilter.txtSymbol.Text.Trim().Replace("'", "''") + "%')";
				if (this.myFilter.txtNazwa.Text.Trim().Length > 0)
					myFilterStr+= " AND (w_Nazwa LIKE '%" + this.myFilter.txtNazwa.Text.Trim().Replace("'", "''") + "%')";
				if (this.myFilter.txtKonto.Text.Trim().Length > 0)
					myFilterStr+= " AND (w_Konto LIKE '%" + this.myFilter.txtKonto.Text.Trim().Replace("'", "''") + "%')";
				if (this.myFilter.txtBank.Text.Trim().Length > 0)
					myFilterStr+= " AND (w_Bank LIKE '%" + this.myFilter.txtBank.Text.Trim().Replace("'", "''") + "%')";
			}
			
			myItem = 0;
			if (this.tcmbGrupa.Items.Count > 0)
				int.TryParse(((ComboItem)this.tcmbGrupa.Items[this.tcmbGrupa.SelectedIndex]).Value.ToString(), out myItem);
			if (myItem > 0)
			{
				myFilterStr+= " AND (w_IdGrupy = " + myItem.ToString() + ")";
			}
			else if (myItem == -1)
			{
				// An empty list adds only w_IdGrupy = -1. Otherwise -1 is OR-ed with each id, so
				// '3 8' gives AND ((w_IdGrupy = -1) OR (w_IdGrupy = 3) OR (w_IdGrupy = 8)).
				if (this.m_strWybraneGrupy.Length == 0)
					myFilterStr+= " AND (w_IdGrupy = -1)";
				else
				{
					string[] myArray = this.m_strWybraneGrupy.Split(' ');
					if (myArray.Length != 0)
					{
						myFilterStr+= " AND ((w_IdGrupy = -1)";
						for (int i = 0; i < myArray.Length; i++)
						{
							myFilterStr+= " OR (w_IdGrupy = " + myArray[i].Trim() + ")";
						}
						myFilterStr+= ")";
					}
				}
			}
			else if (myItem == -2)
			{
				// Keeps contractors without a group, which GetData stores as 0.
				myFilterStr+= " AND (w_IdGrupy = 0)";
			}
			
			myItem = 0;
			if (this.tcmbCecha.Items.Count > 0)
				int.TryParse(((ComboItem)this.tcmbCecha.Items[this.tcmbCecha.SelectedIndex]).Value.ToString(), out myItem);
			if (myItem > 0)
			{
				// Matches the bracketed id anywhere in the list: '%<7>%' matches '<3> <7>' but not
				// '<17>'.
				myFilterStr+= " AND (w_IdCechy LIKE '%<" + myItem.ToString() + ">%')";
			}
			else if (myItem == -1)
			{
				if (this.m_strWybraneCechy.Length == 0)
					myFilterStr+= " AND (w_IdCechy LIKE '<>')";
				else
				{
					string[] myArray = this.m_strWybraneCechy.Split(' ');
					if (myArray.Length != 0)
					{
						myFilterStr+= " AND ((w_IdCechy LIKE '<>')";
						for (int i = 0; i < myArray.Length; i++)
						{
							// Each entry is inserted between % signs exactly as frmCechy returned
							// it; no angle brackets are added here.
							myFilterStr+= " OR (w_IdCechy LIKE '%" + myArray[i].Trim() + "%')";
						}
						myFilterStr+= ")";
					}
				}
			}
			else if (myItem == -2)
			{
				// Keeps rows whose feature list is empty, meaning GetData found no feature links
				// for that contractor.
				myFilterStr+= " AND (w_IdCechy LIKE '')";
			}
			
			this.myResultGrid.dataView.RowFilter = myFilterStr;
			((System.Windows.Forms.CurrencyManager)this.BindingContext[this.myResultGrid.dataView]).Refresh();
			this.tslCounter.Text = "Ilość pozycji: " + this.myResultGrid.dataView.Count.ToString() + "/" + this.myResultGrid.dataView.Table.Rows.Count.ToString();
			this.Refresh();
		}
		#endregion

		#region Szerokości komórek
		/// <summary>
		/// Adds up the widths of the styles before the named column to get its x offset, and
		/// returns that offset with the column's width and zero y and height. An unknown name
		/// returns the total width of all styles and width 0.
		/// </summary>
		private System.Drawing.Rectangle GetColumnBounds(string name)
		{
			int myLeft = 0;
			int myWidth = 0;
			
			foreach(System.Windows.Forms.DataGridColumnStyle item in this.myResultGrid.TableStyles[0].GridColumnStyles)
			{
				if (item.MappingName == name)
				{
					myWidth = item.Width;
					break;
				}
				myLeft += item.Width;
			}
			
			return new Rectangle(myLeft, 0, myWidth, 0);
		}
		#endregion

        #region Sortowanie
        #region Uporządkowanie
        /// <summary>
        /// One handler serves Rosnąco, Malejąco and the six Uporządkuj items. The direction items
        /// set SortAscent. A column item is matched to a header by counting only styles with a
        /// non-empty header, so the tick column is skipped and Symbol is 1; no match sets
        /// SortedColumn to 0. MakeSort then re-sorts.
        /// </summary>
        private void SortList(object sender, EventArgs arg)
		{
			if (sender.Equals(this.mnRosnaco))
			{
				this.mnRosnaco.Checked = true;
				this.mnMalejaco.Checked = false;
				this.myResultGrid.SortAscent = true;
			}
			else if (sender.Equals(this.mnMalejaco))
			{
				this.mnRosnaco.Checked = false;
				this.mnMalejaco.Checked = true;
				this.myResultGrid.SortAscent = false;
			}
			else
			{
				int myColIndex = 0;
				int i = 0;
				string myStr = ((ToolStripMenuItem)sender).Text;
				// Drops the three-character '&n ' prefix, so '&1 Symbol' becomes 'Symbol'. Menu
				// texts must keep that prefix and match the column headers exactly.
				myStr = myStr.Substring(3, myStr.Length-3).Trim();
                #region Zlokalizowanie kolumny, po której będzie sortowane
                foreach(System.Windows.Forms.DataGridColumnStyle item in this.myResultGrid.TableStyles[0].GridColumnStyles)
				{
					if (item.HeaderText.Length == 0)
						continue;
					myColIndex++;
					if (item.HeaderText == myStr)
					{
						((ToolStripMenuItem)sender).Checked = true;
						i = myColIndex;
					}
				}
				this.myResultGrid.SortedColumn = i;
                #endregion
            }
			this.myResultGrid.MakeSort();
		}
		#endregion

		#region Zdarzenie sortowania
		/// <summary>
		/// Copies the grid's sort state into the menus: item SortedColumn-1 is checked and the rest
		/// cleared, so SortedColumn 2 checks Nazwa. The direction items follow SortAscent.
		/// </summary>
		private void SortChanged(object sender, System.EventArgs arg)
		{
			for (int i = 0; i < this.mnUporzadkuj.DropDownItems.Count; i++)
			{
				if (i == this.myResultGrid.SortedColumn - 1)
					((ToolStripMenuItem)this.mnUporzadkuj.DropDownItems[i]).Checked = true;
				else
					((ToolStripMenuItem)this.mnUporzadkuj.DropDownItems[i]).Checked = false;
			}
			
			if (this.myResultGrid.SortAscent)
			{
				this.mnRosnaco.Checked = true;
				this.mnMalejaco.Checked = false;
			}
			else
			{
				this.mnRosnaco.Checked = false;
				this.mnMalejaco.Checked = true;
			}
		}
		#endregion
        #endregion

        /// <summary>
        /// With a hit test (mouse click), it toggles only when the click lands on a cell in column
        /// 0, the tick-box column. From the keyboard it needs a non-empty grid and a current row.
        /// Any value other than '1' becomes 1 and '1' becomes 0; Invalidate repaints the box.
        /// </summary>
        private void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
		{
            #region Sprawdzenie warunków
            if (A_bHitTest)
            {
                if (this.myResultGrid.HitTest(A_x, A_y).Type != DataGrid.HitTestType.Cell)
                    return;

                if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.ColumnNumber != 0)
                    return;
            }
            else if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.RowNumber < 0)
                return;
            #endregion

            #region Przetwarzanie wyróżnienia
            if (this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
                this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
            else
                this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;

            this.myResultGrid.Invalidate();
            #endregion
        }

		/// <summary>
		/// Window placement is skipped while minimized, so minimized bounds are never stored. State
		/// is written otherwise, but X, Y, Width and Height only in Normal state, so closing
		/// maximized keeps the last normal bounds. RowHeight is written in every case, using the
		/// same value names FrmMainLoad and FormatGrid read.
		/// </summary>
		private void WriteToRegistry()
		{
            #region Deklaracje
            RegistryKey myReg = null;
			string myLocation = DataInterface.AppRegistryPath;
            #endregion

            #region Zapis parametrów okna do rejestru
            if (this.WindowState != FormWindowState.Minimized)
			{
				myReg = Registry.CurrentUser.OpenSubKey(myLocation, true);
				if (myReg == null)
					myReg = Registry.CurrentUser.CreateSubKey(myLocation);
				if (myReg != null)
				{
					myReg.SetValue("State", (int)this.WindowState);
					if (this.WindowState == FormWindowState.Normal)
					{
						myReg.SetValue("X", this.Left);
						myReg.SetValue("Y", this.Top);
						myReg.SetValue("Width", this.Width);
						myReg.SetValue("Height", this.Height);
					}
					myReg.Close();
				}
			}
			
			myReg = Registry.CurrentUser.OpenSubKey(myLocation, true);
			if (myReg == null)
				myReg = Registry.CurrentUser.CreateSubKey(myLocation);
			if (myReg != null)
			{
				myReg.SetValue("RowHeight", this.myResultGrid.RowHeight);
				myReg.Close();
			}
            #endregion
        }

		private void ReadParameters()
		{
			// All four parameters are reset first, so without a matching row they stay empty and
			// the mode stays -1, which MnGenerujClick rejects.
			this.m_strParamIdRachunku = string.Empty;
			this.m_strParamNrBanku = string.Empty;
			this.m_strParamNazwaBanku = string.Empty;
			this.m_nParamMode = -1;
			
			using (System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand())
			{
				myCommand.Connection = this.m_Connection;
				string myStr = "SELECT adr_Telefon, adr_Faks, adr_Skrytka, adr_Nazwa FROM adr__Ewid";
				myStr += " WHERE (adr_Symbol LIKE '" + GeneratorKontBankowych.DataInterface.AppId + "')";
				myCommand.CommandText = myStr;
				System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
				if (myReader.Read())
				{
					// Column mapping: adr_Telefon holds the bank number, adr_Faks the account id,
					// adr_Skrytka the mode and adr_Nazwa the bank name. Only the first matching
					// row is read.
					this.m_strParamNrBanku = myReader.GetString(0);
					this.m_strParamIdRachunku = myReader.GetString(1);
					// TryParse writes 0 when parsing fails, so unreadable mode text selects mode 0
					// instead of leaving -1.
					int.TryParse(myReader.GetString(2), out this.m_nParamMode);
					this.m_strParamNazwaBanku = myReader.GetString(3);
				}
				myReader.Close();
			}
		}

		/// <summary>
		/// Generowanie numeru rachunku.
		/// </summary>
		/// <param name="A_strNrBanku">Numer banku</param>
		/// <param name="A_strIdRachunku">Identyfikator rachunku</param>
		/// <param name="A_strNrIdKontrahenta">Numer identyfikacyjny kontrahenta</param>
		/// <returns>Numer rachunku, w przypadku błędu zwracany jest pusty ciąg znaków</returns>
		private string GenerateAccountNumber(string A_strNrBanku, string A_strIdRachunku, string A_strNrIdKontrahenta)
		{
			#region Oznaczenia
			/*
				A_strNrBanku		Numer banku
				A_strNrIdKontrahenta Numer identyfikacyjny kontrahenta
				A_strIdRachunku	Identyfikator rachunku
			 */
			#endregion
			#region Deklaracje
			string l_strNrRachunku = string.Empty;
			bool l_bResult = true;
			#endregion
			
			#region Sprawdzenie czy wszystkie parametry są liczbowe
			// All three inputs must consist only of digits; any other character returns the empty
			// string, which callers treat as 'no number'. An empty input passes because its loop
			// checks nothing.
			for (int i = 0; i < A_strNrBanku.Length; i++)
			{
				if (!char.IsDigit(A_strNrBanku[i]))
				{
					l_bResult = false;
					break;
				}
			}
			if (!l_bResult) return l_strNrRachunku;
			
			l_bResult = true;
			for (int i = 0; i < A_strIdRachunku.Length; i++)
			{
				if (!char.IsDigit(A_strIdRachunku[i]))
				{
					l_bResult = false;
					break;
				}
			}
			if (!l_bResult) return l_strNrRachunku;
			
			l_bResult = true;
			for (int i = 0; i < A_strNrIdKontrahenta.Length; i++)
			{
				if (!char.IsDigit(A_strNrIdKontrahenta[i]))
				{
					l_bResult = false;
					break;
				}
			}
			if (!l_bResult) return l_strNrRachunku;
			#endregion
			
			#region Pierwszy wariant generowania numeru rachunku
			// The account id and the contractor part together are fitted to 16 digits. A longer
			// contractor number is cut from the right by the excess; a shorter one is left-padded
			// with zeros. Id '123' and contractor '57' give '0000000000057'. Id '12345678' and
			// contractor '1234567890' (excess 2) keep '12345678'.
			int myCount = A_strIdRachunku.Length + A_strNrIdKontrahenta.Length - 16;
			string myNrKontrahenta = string.Empty;

			if (myCount > 0)
			{
				myNrKontrahenta = A_strNrIdKontrahenta.Substring(0, A_strNrIdKontrahenta.Length - myCount);
			}
			else
			{
                myNrKontrahenta = A_strNrIdKontrahenta.PadLeft(16 - A_strIdRachunku.Length, '0');
			}
			// The remainder modulo 97 of bank number, account id, contractor part and the fixed
			// suffix 252100 is computed in 4-digit chunks. Each chunk is prefixed with the
			// previous remainder, the piecewise method used for IBAN check digits. With an 8-digit
			// bank number the string has 30 digits: six 4-digit chunks and a final 6-digit one.
			string myStrNrBank = A_strNrBanku + A_strIdRachunku + myNrKontrahenta + "252100";
			string myNr = string.Empty, myResult = string.Empty;
			decimal myMod = 0;
			
			myNr = myStrNrBank.Substring(0, 4);
			myMod = 0;
			decimal.TryParse(myNr, out myMod);
			// Trace: chunk '1090' gives 1090 % 97 = 23. A next chunk '1234' becomes 231234 % 97 =
			// 83. Each remainder is below 97, so no step grows past eight digits.
			myMod = myMod % 97;
			myResult = myMod.ToString();

			myNr = myStrNrBank.Substring(4, 4);
			myMod = 0;
			decimal.TryParse(myResult + myNr, out myMod); 
			myMod = myMod % 97;
			myResult = myMod.ToString();
			
			myNr = myStrNrBank.Substring(8, 4);
			myMod = 0;
			decimal.TryParse(myResult + myNr, out myMod);
			myMod = myMod % 97;
			myResult = myMod.ToString();
			
			myNr = myStrNrBank.Substring(12, 4);
			myMod = 0;
			decimal.TryParse(myResult + myNr, out myMod);
			myMod = myMod % 97;
			myResult = myMod.ToString();
			
			myNr = myStrNrBank.Substring(16, 4);
			myMod = 0;
			decimal.TryParse(myResult + myNr, out myMod);
			myMod = myMod % 97;
			myResult = myMod.ToString();
			
			myNr = myStrNrBank.Substring(20, 4);
			myMod = 0;
			decimal.TryParse(myResult + myNr, out myMod);
			myMod = myMod % 97;
			myResult = myMod.ToString();
			
			myNr = myStrNrBank.Substring(24);
			myMod = 0;
			decimal.TryParse(myResult + myNr, out myMod);
			myMod = myMod % 97;
			myResult = myMod.ToString();
			
			myMod = 0;
			decimal.TryParse(myResult, out myMod);
			// The check digits are 98 minus the final remainder, padded to two digits: remainder
			// 95 gives '03' and remainder 1 gives '97'.
			myResult = (98 - myMod).ToString();
			myResult = (myResult.Length < 2) ? "0" + myResult : myResult;
			
			// The result is the check digits, then bank number, account id and contractor part;
			// the suffix used only for the check is left out. With an 8-digit bank number this is
			// 26 digits.
			l_strNrRachunku = myResult + A_strNrBanku + A_strIdRachunku + myNrKontrahenta;
			#endregion
			
			return l_strNrRachunku;
		}

		#region Destroy
		/// <summary>
		/// Disposes only the designer components. The shared connection is disposed in
		/// FrmMainFormClosed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Menu items and toolbar buttons share handlers: Generuj in both places calls
		/// MnGenerujClick, the filter buttons call the filter handlers, and every sort item calls
		/// SortList. The order and '&amp;n ' prefixes of the Uporządkuj items must follow the grid
		/// columns. Symbol, Rosnąco and 'Usuń filtr' start checked and tbKonto unchecked; the grid
		/// is read-only, so ticks change only through this form's handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.myMainMenu = new System.Windows.Forms.MenuStrip();
			this.mnModul = new System.Windows.Forms.ToolStripMenuItem();
			this.mnGeneruj = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnParametry = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
			this.mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
			this.mnSymbol = new System.Windows.Forms.ToolStripMenuItem();
			this.mnNazwa = new System.Windows.Forms.ToolStripMenuItem();
			this.mnRachunek = new System.Windows.Forms.ToolStripMenuItem();
			this.mnBank = new System.Windows.Forms.ToolStripMenuItem();
			this.mnGrupa = new System.Windows.Forms.ToolStripMenuItem();
			this.mnCechy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
			this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.mnDeleteFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.myToolStrip = new System.Windows.Forms.ToolStrip();
			this.tbGeneruj = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFilter = new System.Windows.Forms.ToolStripButton();
			this.tbDeleteFilter = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbGrupa = new System.Windows.Forms.ToolStripComboBox();
			this.lGrupa = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbCecha = new System.Windows.Forms.ToolStripComboBox();
			this.lCecha = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbKonto = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tslCounter = new System.Windows.Forms.ToolStripLabel();
			this.lWait = new System.Windows.Forms.Label();
			this.myResultGrid = new Sirius.GridView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.panelWait = new System.Windows.Forms.Panel();
			this.myProgressBar = new System.Windows.Forms.ProgressBar();
			this.myMainMenu.SuspendLayout();
			this.myToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
			this.panelWait.SuspendLayout();
			this.SuspendLayout();
			// 
			// myMainMenu
			// 
			this.myMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnModul,
									this.mnEdycja,
									this.mnWidok});
			this.myMainMenu.Location = new System.Drawing.Point(0, 0);
			this.myMainMenu.Name = "myMainMenu";
			this.myMainMenu.Size = new System.Drawing.Size(942, 24);
			this.myMainMenu.TabIndex = 0;
			this.myMainMenu.Text = "menuStrip1";
			// 
			// mnModul
			// 
			this.mnModul.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnGeneruj,
									this.toolStripMenuItem4,
									this.mnParametry,
									this.toolStripMenuItem1,
									this.mnZakoncz});
			this.mnModul.Name = "mnModul";
			this.mnModul.Size = new System.Drawing.Size(48, 20);
			this.mnModul.Text = "&Moduł";
			// 
			// mnGeneruj
			// 
			this.mnGeneruj.Image = ((System.Drawing.Image)(resources.GetObject("mnGeneruj.Image")));
			this.mnGeneruj.Name = "mnGeneruj";
			this.mnGeneruj.Size = new System.Drawing.Size(164, 22);
			this.mnGeneruj.Text = "&Generuj";
			this.mnGeneruj.Click += new System.EventHandler(this.MnGenerujClick);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(161, 6);
			// 
			// mnParametry
			// 
			this.mnParametry.Image = ((System.Drawing.Image)(resources.GetObject("mnParametry.Image")));
			this.mnParametry.Name = "mnParametry";
			this.mnParametry.Size = new System.Drawing.Size(164, 22);
			this.mnParametry.Text = "&Parametry";
			this.mnParametry.Click += new System.EventHandler(this.MnParametryClick);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(161, 6);
			// 
			// mnZakoncz
			// 
			this.mnZakoncz.Name = "mnZakoncz";
			this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.mnZakoncz.Size = new System.Drawing.Size(164, 22);
			this.mnZakoncz.Text = "&Zakończ";
			this.mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
			// 
			// mnEdycja
			// 
			this.mnEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnZaznaczWszystkie,
									this.mnOdznaczWszystkie});
			this.mnEdycja.Name = "mnEdycja";
			this.mnEdycja.Size = new System.Drawing.Size(51, 20);
			this.mnEdycja.Text = "&Edycja";
			// 
			// mnZaznaczWszystkie
			// 
			this.mnZaznaczWszystkie.Name = "mnZaznaczWszystkie";
			this.mnZaznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.mnZaznaczWszystkie.Size = new System.Drawing.Size(213, 22);
			this.mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
			this.mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
			// 
			// mnOdznaczWszystkie
			// 
			this.mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
			this.mnOdznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.mnOdznaczWszystkie.Size = new System.Drawing.Size(213, 22);
			this.mnOdznaczWszystkie.Text = "&Odznacz wszystkie";
			this.mnOdznaczWszystkie.Click += new System.EventHandler(this.MnOdznaczWszystkieClick);
			// 
			// mnWidok
			// 
			this.mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnUporzadkuj,
									this.mnRosnaco,
									this.mnMalejaco,
									this.toolStripMenuItem2,
									this.mnFilter,
									this.mnDeleteFilter,
									this.toolStripMenuItem3,
									this.mnOdswiez});
			this.mnWidok.Name = "mnWidok";
			this.mnWidok.Size = new System.Drawing.Size(48, 20);
			this.mnWidok.Text = "&Widok";
			// 
			// mnUporzadkuj
			// 
			this.mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnSymbol,
									this.mnNazwa,
									this.mnRachunek,
									this.mnBank,
									this.mnGrupa,
									this.mnCechy});
			this.mnUporzadkuj.Name = "mnUporzadkuj";
			this.mnUporzadkuj.Size = new System.Drawing.Size(156, 22);
			this.mnUporzadkuj.Text = "&Uporządkuj wg";
			// 
			// mnSymbol
			// 
			this.mnSymbol.Checked = true;
			this.mnSymbol.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnSymbol.Name = "mnSymbol";
			this.mnSymbol.Size = new System.Drawing.Size(152, 22);
			this.mnSymbol.Text = "&1 Symbol";
			this.mnSymbol.Click += new System.EventHandler(this.SortList);
			// 
			// mnNazwa
			// 
			this.mnNazwa.Name = "mnNazwa";
			this.mnNazwa.Size = new System.Drawing.Size(152, 22);
			this.mnNazwa.Text = "&2 Nazwa";
			this.mnNazwa.Click += new System.EventHandler(this.SortList);
			// 
			// mnRachunek
			// 
			this.mnRachunek.Name = "mnRachunek";
			this.mnRachunek.Size = new System.Drawing.Size(152, 22);
			this.mnRachunek.Text = "&3 Rachunek";
			this.mnRachunek.Click += new System.EventHandler(this.SortList);
			// 
			// mnBank
			// 
			this.mnBank.Name = "mnBank";
			this.mnBank.Size = new System.Drawing.Size(152, 22);
			this.mnBank.Text = "&4 Bank";
			this.mnBank.Click += new System.EventHandler(this.SortList);
			// 
			// mnGrupa
			// 
			this.mnGrupa.Name = "mnGrupa";
			this.mnGrupa.Size = new System.Drawing.Size(152, 22);
			this.mnGrupa.Text = "&5 Grupa";
			this.mnGrupa.Click += new System.EventHandler(this.SortList);
			// 
			// mnCechy
			// 
			this.mnCechy.Name = "mnCechy";
			this.mnCechy.Size = new System.Drawing.Size(152, 22);
			this.mnCechy.Text = "&6 Cechy";
			this.mnCechy.Click += new System.EventHandler(this.SortList);
			// 
			// mnRosnaco
			// 
			this.mnRosnaco.Checked = true;
			this.mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnRosnaco.Name = "mnRosnaco";
			this.mnRosnaco.Size = new System.Drawing.Size(156, 22);
			this.mnRosnaco.Text = "&Rosnąco";
			this.mnRosnaco.Click += new System.EventHandler(this.SortList);
			// 
			// mnMalejaco
			// 
			this.mnMalejaco.Name = "mnMalejaco";
			this.mnMalejaco.Size = new System.Drawing.Size(156, 22);
			this.mnMalejaco.Text = "&Malejąco";
			this.mnMalejaco.Click += new System.EventHandler(this.SortList);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
			// 
			// mnFilter
			// 
			this.mnFilter.Name = "mnFilter";
			this.mnFilter.Size = new System.Drawing.Size(156, 22);
			this.mnFilter.Text = "&Filtruj...";
			this.mnFilter.Click += new System.EventHandler(this.MnFilterClick);
			// 
			// mnDeleteFilter
			// 
			this.mnDeleteFilter.Checked = true;
			this.mnDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnDeleteFilter.Name = "mnDeleteFilter";
			this.mnDeleteFilter.Size = new System.Drawing.Size(156, 22);
			this.mnDeleteFilter.Text = "Usuń filtr";
			this.mnDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(153, 6);
			// 
			// mnOdswiez
			// 
			this.mnOdswiez.Name = "mnOdswiez";
			this.mnOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.mnOdswiez.Size = new System.Drawing.Size(156, 22);
			this.mnOdswiez.Text = "&Odśwież";
			this.mnOdswiez.Click += new System.EventHandler(this.MnOdswiezClick);
			// 
			// myToolStrip
			// 
			this.myToolStrip.CanOverflow = false;
			this.myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tbGeneruj,
									this.toolStripSeparator5,
									this.tbFilter,
									this.tbDeleteFilter,
									this.toolStripSeparator4,
									this.toolStripLabel3,
									this.tcmbGrupa,
									this.lGrupa,
									this.toolStripSeparator3,
									this.toolStripLabel4,
									this.tcmbCecha,
									this.lCecha,
									this.toolStripSeparator1,
									this.tbKonto,
									this.toolStripSeparator2,
									this.tslCounter});
			this.myToolStrip.Location = new System.Drawing.Point(0, 24);
			this.myToolStrip.Name = "myToolStrip";
			this.myToolStrip.Size = new System.Drawing.Size(942, 25);
			this.myToolStrip.TabIndex = 1;
			// 
			// tbGeneruj
			// 
			this.tbGeneruj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbGeneruj.Image = ((System.Drawing.Image)(resources.GetObject("tbGeneruj.Image")));
			this.tbGeneruj.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbGeneruj.Name = "tbGeneruj";
			this.tbGeneruj.Size = new System.Drawing.Size(23, 22);
			this.tbGeneruj.Text = "Generowanie numerów rachunków bankowych";
			this.tbGeneruj.Click += new System.EventHandler(this.MnGenerujClick);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tbFilter
			// 
			this.tbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbFilter.Image")));
			this.tbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(23, 22);
			this.tbFilter.Text = "toolStripButton2";
			this.tbFilter.ToolTipText = "Włączenie filtrowania";
			this.tbFilter.Click += new System.EventHandler(this.MnFilterClick);
			// 
			// tbDeleteFilter
			// 
			this.tbDeleteFilter.Checked = true;
			this.tbDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tbDeleteFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbDeleteFilter.Image")));
			this.tbDeleteFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbDeleteFilter.Name = "tbDeleteFilter";
			this.tbDeleteFilter.Size = new System.Drawing.Size(23, 22);
			this.tbDeleteFilter.Text = "toolStripButton1";
			this.tbDeleteFilter.ToolTipText = "Usunięcie filtrowania";
			this.tbDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(40, 22);
			this.toolStripLabel3.Text = "Grupa:";
			// 
			// tcmbGrupa
			// 
			this.tcmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tcmbGrupa.Name = "tcmbGrupa";
			this.tcmbGrupa.Size = new System.Drawing.Size(140, 25);
			this.tcmbGrupa.SelectedIndexChanged += new System.EventHandler(this.TcmbGrupaSelectedIndexChanged);
			// 
			// lGrupa
			// 
			this.lGrupa.Name = "lGrupa";
			this.lGrupa.Size = new System.Drawing.Size(0, 22);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(41, 22);
			this.toolStripLabel4.Text = "Cecha:";
			// 
			// tcmbCecha
			// 
			this.tcmbCecha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tcmbCecha.Name = "tcmbCecha";
			this.tcmbCecha.Size = new System.Drawing.Size(140, 25);
			this.tcmbCecha.SelectedIndexChanged += new System.EventHandler(this.TcmbCechaSelectedIndexChanged);
			// 
			// lCecha
			// 
			this.lCecha.Name = "lCecha";
			this.lCecha.Size = new System.Drawing.Size(0, 22);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tbKonto
			// 
			this.tbKonto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbKonto.Image = ((System.Drawing.Image)(resources.GetObject("tbKonto.Image")));
			this.tbKonto.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbKonto.Name = "tbKonto";
			this.tbKonto.Size = new System.Drawing.Size(23, 22);
			this.tbKonto.ToolTipText = "Pozycje bez kont bankowych";
			this.tbKonto.Click += new System.EventHandler(this.TbKontoClick);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tslCounter
			// 
			this.tslCounter.Name = "tslCounter";
			this.tslCounter.Size = new System.Drawing.Size(0, 22);
			// 
			// lWait
			// 
			this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lWait.Dock = System.Windows.Forms.DockStyle.Top;
			this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lWait.Location = new System.Drawing.Point(0, 0);
			this.lWait.Name = "lWait";
			this.lWait.Size = new System.Drawing.Size(167, 33);
			this.lWait.TabIndex = 0;
			this.lWait.Text = "Proszę czekać ...";
			this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// myResultGrid
			// 
			this.myResultGrid.AllowSorting = false;
			this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(247)), ((System.Byte)(248)));
			this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.myResultGrid.CaptionVisible = false;
			this.myResultGrid.DataMember = "";
			this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myResultGrid.FlatMode = true;
			this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(234)));
			this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(194)));
			this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.myResultGrid.Location = new System.Drawing.Point(0, 49);
			this.myResultGrid.Name = "myResultGrid";
			this.myResultGrid.ReadOnly = true;
			this.myResultGrid.RowHeadersVisible = false;
			this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(178)), ((System.Byte)(180)), ((System.Byte)(191)));
			this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.myResultGrid.Size = new System.Drawing.Size(942, 317);
			this.myResultGrid.TabIndex = 0;
			this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
									this.dataGridTableStyle1});
			this.myResultGrid.TabStop = false;
			this.myResultGrid.CurrentCellChanged += new System.EventHandler(this.MyResultGridCurrentCellChanged);
			this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
			this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AllowSorting = false;
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
			this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
			this.dataGridTableStyle1.DataGrid = this.myResultGrid;
			this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(234)));
			this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(194)));
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.dataGridTableStyle1.ReadOnly = true;
			this.dataGridTableStyle1.RowHeadersVisible = false;
			this.dataGridTableStyle1.RowHeaderWidth = 0;
			this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
			this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
			// 
			// panelWait
			// 
			this.panelWait.Controls.Add(this.myProgressBar);
			this.panelWait.Controls.Add(this.lWait);
			this.panelWait.Location = new System.Drawing.Point(388, 157);
			this.panelWait.Name = "panelWait";
			this.panelWait.Size = new System.Drawing.Size(167, 52);
			this.panelWait.TabIndex = 4;
			this.panelWait.Visible = false;
			// 
			// myProgressBar
			// 
			this.myProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.myProgressBar.Location = new System.Drawing.Point(0, 33);
			this.myProgressBar.Name = "myProgressBar";
			this.myProgressBar.Size = new System.Drawing.Size(167, 19);
			this.myProgressBar.TabIndex = 1;
			this.myProgressBar.Visible = false;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(942, 366);
			this.Controls.Add(this.panelWait);
			this.Controls.Add(this.myResultGrid);
			this.Controls.Add(this.myToolStrip);
			this.Controls.Add(this.myMainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.myMainMenu;
			this.MinimumSize = new System.Drawing.Size(500, 360);
			this.Name = "frmMain";
			this.Text = "Generator kont bankowych";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainFormClosed);
			this.Load += new System.EventHandler(this.FrmMainLoad);
			this.ResizeEnd += new System.EventHandler(this.FrmMainResizeEnd);
			this.myMainMenu.ResumeLayout(false);
			this.myMainMenu.PerformLayout();
			this.myToolStrip.ResumeLayout(false);
			this.myToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
			this.panelWait.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
