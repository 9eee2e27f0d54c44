/*
 * Tests the bank account generator module by driving its main form directly, without the licence
 * check in its Load handler. The form's non-public handlers and fields are reached by reflection,
 * and modal dialogs and message boxes are answered by queued steps. Open seeds the database and
 * settings, then repeats the form's loading steps in order; each test then works the grid,
 * filters, sorting, selection, generation and settings through the same handlers the menus call.
 * Account rows and the id counter are checked straight in the database.
 */
extern alias Modul;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeneratorKontBankowych.Tests;
using Microsoft.Win32;
using Modul::GeneratorKontBankowych;
using Modul::Sirius;
using Xunit;

namespace GenKontBankowych.Tests
{
	/// <summary>The module GenKontBankowych.dll: the licence check, then behind it the generator's grid and dialogs (jobs 7-16).</summary>
	public class ModulTests
	{
		/// <summary>Builds frmMain on the stand-in database and runs what FrmMainLoad runs after the licence check.</summary>
		static frmMain Open(string nrBanku = null, string idRachunku = "00", string tryb = "0")
		{
			// The database is reset before the parameter row is inserted, so each test starts from
			// the same contractors and accounts.
			Db.Reset();
			// Only when a bank number is given is the parameter row added, under the module's id,
			// holding the bank number, account id and mode that ReadParameters picks up. Without
			// it, generation stops at the missing-parameter message.
			if (nrBanku != null)
				Db.Scalar("INSERT adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Telefon, adr_Faks, adr_Skrytka, adr_Nazwa, adr_Symbol)" +
					" VALUES (-1, -1, -1, '" + nrBanku + "', '" + idRachunku + "', '" + tryb + "', 'PKO BP', '" + DataInterface.AppId + "')");
			// Clears saved window placement and column widths so that an earlier test's settings
			// do not reach FormatGrid. Passing false means a missing key raises no error.
			Registry.CurrentUser.DeleteSubKeyTree(DataInterface.AppRegistryPath, false);
			
			// The steps below repeat the loading order: the connection must be open before
			// parameters are read, and the grid needs its table structure before FormatGrid styles
			// it.
			frmMain form = Create();
			Ui.Call(Ui.Get<object>(form, "m_Connection"), "Open");
			Ui.Call(form, "ReadParameters");
			GridView grid = Grid(form);
			grid.DataSource = Ui.Call(form, "GetTableStructure");
			Ui.Call(form, "FormatGrid", grid);
			// SortChanged is non-public, so the delegate is built by name; header clicks reach the
			// menu checks only through this handler.
			grid.SortChanged += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "SortChanged");
			// The first item of the sort menu sets the starting order, which the tests read as
			// ordering by symbol.
			Ui.Call(form, "SortList", Menu(form, "mnUporzadkuj").DropDownItems[0], null);
			Fill(Ui.Get<ToolStripComboBox>(form, "tcmbGrupa"), "SELECT grk_Id, grk_Nazwa FROM sl_GrupaKh ORDER BY grk_Nazwa");
			Fill(Ui.Get<ToolStripComboBox>(form, "tcmbCecha"), "SELECT ckh_Id, ckh_Nazwa FROM sl_CechaKh ORDER BY ckh_Nazwa");
			Ui.Call(form, "GetData");
			// Toggling the account button once turns on the "without account" view. The list test
			// checks the button is checked and three of four contractors are shown.
			Ui.Call(form, "TbKontoClick", null, null);
			return form;
		}
		
		/// <summary>frmMain shown without its Load, which begins with the licence check.</summary>
		static frmMain Create()
		{
			// Builds the form on the host connection string without opening it; Open does that
			// through the form's own connection field.
			frmMain form = new frmMain(new ADODB.Connection { ConnectionString = Db.HostConnectionString });
			// Removal works because a delegate made for the same form and method compares equal to
			// the one the form attached.
			form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "FrmMainLoad");
			form.Show();
			return form;
		}
		
		/// <summary>
		/// Fills a toolbar combo as the form would: three fixed entries, then one entry per
		/// database row.
		/// </summary>
		static void Fill(ToolStripComboBox combo, string sql)
		{
			// The fixed entries carry ids 0, -1 and -2 for all, picked and none; choosing "picked"
			// opens the selection dialog.
			combo.Items.AddRange(new object[] { new ComboItem("> wszystkie <", 0), new ComboItem("> wybrane <", -1), new ComboItem("> brak <", -2) });
			foreach (string row in Db.Rows(sql))
				combo.Items.Add(new ComboItem(row.Split('|')[1], int.Parse(row.Split('|')[0])));
			// Choosing index 0 selects "all", so nobody is filtered out at start.
			combo.SelectedIndex = 0;
		}
		
		static GridView Grid(frmMain form) { return Ui.Get<GridView>(form, "myResultGrid"); }
		static ToolStripMenuItem Menu(frmMain form, string name) { return Ui.Get<ToolStripMenuItem>(form, name); }
		static void Click(frmMain form, string handler) { Ui.Call(form, handler, null, EventArgs.Empty); }
		
		/// <summary>The symbols the grid shows, in its order.</summary>
		static string Listed(frmMain form)
		{
			// Reads the symbol column through the grid's view, so the result follows the current
			// sort and filter.
			return string.Join(" ", Grid(form).dataView.Cast<System.Data.DataRowView>().Select(r => r["w_Symbol"]));
		}
		
		static void Choose(ToolStripComboBox combo, string text)
		{
			combo.SelectedIndex = combo.FindStringExact(text);
		}
		
		/// <summary>A step that ticks these items of a frmGrupy or frmCechy list and presses OK.</summary>
		static Action<Form> Tick(params string[] names)
		{
			return dialog =>
			{
				CheckedListBox list = Ui.Get<CheckedListBox>(dialog, "listWybor");
				for (int i = 0; i < list.Items.Count; i++)
					list.SetItemChecked(i, names.Contains(list.Items[i].ToString()));
				Ui.Get<Button>(dialog, "cmdOK").PerformClick();
			};
		}
		
		[Fact]
		public void LicenceCheckRefusesWithItsMessageAndTheFormCloses()
		{
			Db.Reset();
			// Runs the host program with the module's path and the connection string. The single
			// OK reply closes the refusal message, after which no main form may remain open.
			List<string> shown = Ui.Answer(() => Host.Program.Main(new[] { typeof(frmMain).Assembly.Location, Db.HostConnectionString }), Ui.Reply(DialogResult.OK));
			Assert.Equal(new[] { "Niepoprawny numer NIP: Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP 111-222-33-44." }, shown);
			Assert.Empty(Application.OpenForms.OfType<frmMain>());
		}
		
		[Fact]
		public void ContractorListLoadsWithItsCounterOnlyWithoutAnAccountAtStart()
		{
			using (frmMain form = Open())
			{
				Assert.True(Ui.Get<ToolStripButton>(form, "tbKonto").Checked);
				Assert.Equal("1005 ALFA GAMMA", Listed(form));
				Assert.Equal("Ilość pozycji: 3/4", Ui.Get<ToolStripLabel>(form, "tslCounter").Text);
				// Row 1 in symbol order is ALFA; the whole row shows group, features and tax
				// number as the grid holds them.
				Assert.Equal("0|ALFA|Alfa Hurtownia|||Hurtownie|Stały klient, VIP|1|1|<1> <2>|0|525-000-10-01",
					string.Join("|", Grid(form).dataView[1].Row.ItemArray));
				
				Click(form, "TbKontoClick");
				Assert.Equal("1005 ALFA DELTA GAMMA", Listed(form));
				// With all contractors listed, DELTA in row 2 already has an account, and its
				// number, bank and group are columns 3 to 5.
				Assert.Equal("61109010140000071219812874|Santander|Usługi",
					string.Join("|", Grid(form).dataView[2].Row.ItemArray.Skip(3).Take(3)));
			}
		}
		
		[Fact]
		public void FilterDialogFiltersIsKeptAndRemovingTheFilterListsAllAgain()
		{
			using (frmMain form = Open())
			{
				Click(form, "TbKontoClick");
				Ui.Answer(() => Click(form, "MnFilterClick"), dialog =>
				{
					// The bank filter matches part of a bank name: "antan" is enough to leave only
					// DELTA.
					Ui.Get<TextBox>(dialog, "txtBank").Text = "antan";
					dialog.DialogResult = DialogResult.OK;
				});
				Assert.Equal("DELTA", Listed(form));
				Assert.True(Menu(form, "mnFilter").Checked);
				
				Ui.Answer(() => Click(form, "MnFilterClick"), dialog =>
				{
					// Reopening the dialog shows the last filter's values, so the filter is kept
					// between uses.
					Assert.Equal("antan", Ui.Get<TextBox>(dialog, "txtBank").Text);
					Ui.Get<TextBox>(dialog, "txtBank").Text = "";
					// A name with a quote must give an empty list rather than an error.
					Ui.Get<TextBox>(dialog, "txtNazwa").Text = "a'";
					dialog.DialogResult = DialogResult.OK;
				});
				Assert.Equal("", Listed(form));
				
				Click(form, "MnDeleteFilterClick");
				Assert.Equal("1005 ALFA DELTA GAMMA", Listed(form));
				// Removing the filter also moves the grid back to its first row.
				Assert.Equal(0, form.BindingContext[Grid(form).dataView].Position);
				Assert.True(Menu(form, "mnDeleteFilter").Checked);
				
				Ui.Answer(() => Click(form, "MnFilterClick"), dialog =>
				{
					Assert.Equal("", Ui.Get<TextBox>(dialog, "txtNazwa").Text);
					Ui.Get<TextBox>(dialog, "txtSymbol").Text = "AL";
					// Cancel discards the typed symbol, so the unfiltered list stays.
					dialog.DialogResult = DialogResult.Cancel;
				});
				Assert.Equal("1005 ALFA DELTA GAMMA", Listed(form));
				Assert.True(Menu(form, "mnDeleteFilter").Checked);
			}
		}
		
		[Fact]
		public void GroupFilterAllPickedNoneAndOneGroup()
		{
			using (frmMain form = Open())
			{
				ToolStripComboBox combo = Ui.Get<ToolStripComboBox>(form, "tcmbGrupa");
				Choose(combo, "Hurtownie");
				Assert.Equal("ALFA", Listed(form));
				// "None" lists only contractors without a group.
				Choose(combo, "> brak <");
				Assert.Equal("GAMMA", Listed(form));
				
				Ui.Answer(() => Choose(combo, "> wybrane <"), Tick("Hurtownie", "Sklepy"));
				Assert.Equal("1005 ALFA", Listed(form));
				Assert.Equal("2 grupy", Ui.Get<ToolStripLabel>(form, "lGrupa").Text);
				
				Choose(combo, "> wszystkie <");
				Assert.Equal("1005 ALFA GAMMA", Listed(form));
				Assert.Equal("", Ui.Get<ToolStripLabel>(form, "lGrupa").Text);
				
				// Nothing picked (Anuluj) lists nobody
				Ui.Answer(() => Choose(combo, "> wybrane <"), Ui.Reply(DialogResult.Cancel));
				// Labels show the count of picked groups, with the plural form following the
				// number.
				Assert.Equal("", Listed(form));
				Assert.Equal("0 grup", Ui.Get<ToolStripLabel>(form, "lGrupa").Text);
			}
		}
		
		[Fact]
		public void FeatureFilterAllPickedNoneAndOneFeature()
		{
			using (frmMain form = Open())
			{
				ToolStripComboBox combo = Ui.Get<ToolStripComboBox>(form, "tcmbCecha");
				Choose(combo, "VIP");
				Assert.Equal("ALFA", Listed(form));
				Choose(combo, "> brak <");
				Assert.Equal("GAMMA", Listed(form));
				
				Ui.Answer(() => Choose(combo, "> wybrane <"), Tick("Eksport", "VIP"));
				Assert.Equal("1005 ALFA", Listed(form));
				Assert.Equal("2 cechy", Ui.Get<ToolStripLabel>(form, "lCecha").Text);
				
				Choose(combo, "> wszystkie <");
				Assert.Equal("1005 ALFA GAMMA", Listed(form));
			}
		}
		
		[Fact]
		public void SortingFromTheMenuAndByHeaderClicksWithMenuChecksFollowing()
		{
			using (frmMain form = Open())
			{
				GridView grid = Grid(form);
				// Sorting by name gives ALFA, 1005, GAMMA; descending reverses that and records
				// column 2 as sorted.
				Ui.Call(form, "SortList", Menu(form, "mnNazwa"), null);
				Assert.Equal("ALFA 1005 GAMMA", Listed(form));
				Ui.Call(form, "SortList", Menu(form, "mnMalejaco"), null);
				Assert.Equal("GAMMA 1005 ALFA", Listed(form));
				Assert.Equal(2, grid.SortedColumn);
				
				// Header clicks: another column sorts ascending, the sorted one turns the direction
				System.Drawing.Rectangle symbol = (System.Drawing.Rectangle)Ui.Call(form, "GetColumnBounds", "w_Symbol");
				// The click point is mid-width of the symbol column at y 5, inside the header row.
				MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, symbol.Left + symbol.Width / 2, 5, 0);
				Ui.Call(grid, "OnMouseDown", click);
				Assert.Equal("1005 ALFA GAMMA", Listed(form));
				Assert.True(Menu(form, "mnSymbol").Checked && Menu(form, "mnRosnaco").Checked);
				Assert.False(Menu(form, "mnNazwa").Checked || Menu(form, "mnMalejaco").Checked);
				
				// A second click on the same header turns the order, and the direction checks in
				// the menu follow.
				Ui.Call(grid, "OnMouseDown", click);
				Assert.Equal("GAMMA ALFA 1005", Listed(form));
				Assert.True(Menu(form, "mnMalejaco").Checked);
				Assert.False(Menu(form, "mnRosnaco").Checked);
			}
		}
		
		[Fact]
		public void SelectingRowsByClickSpaceSelectAllAndClearAll()
		{
			using (frmMain form = Open())
			{
				GridView grid = Grid(form);
				Func<string> selected = () => string.Join("", grid.dataView.Cast<System.Data.DataRowView>().Select(r => r["w_IsSelect"]));
				
				// Column 1 holds the selection mark; a click there on row 0 toggles that row only.
				grid.CurrentCell = new DataGridCell(1, 0);
				System.Drawing.Rectangle cell = grid.GetCellBounds(1, 0);
				Ui.Call(form, "MyResultGridMouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
				Assert.Equal("010", selected());
				
				// A click on another column selects nothing
				grid.CurrentCell = new DataGridCell(2, 1);
				cell = grid.GetCellBounds(2, 1);
				Ui.Call(form, "MyResultGridMouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
				Assert.Equal("010", selected());
				
				// Space toggles the current row, which is row 2 after the previous click.
				Ui.Call(form, "MyResultGridKeyDown", grid, new KeyEventArgs(Keys.Space));
				Assert.Equal("011", selected());
				
				Click(form, "MnZaznaczWszystkieClick");
				Assert.Equal("111", selected());
				Click(form, "MnOdznaczWszystkieClick");
				Assert.Equal("000", selected());
			}
		}
		
		/// <summary>
		/// Lists every account row as id, contractor id, number, bank and status, in id order.
		/// </summary>
		const string Accounts = "SELECT CONCAT_WS('|', rb_Id, rb_IdObiektu, rb_Numer, rb_Bank, rb_Status) FROM rb__RachBankowy ORDER BY rb_Id";
		
		[Fact]
		public void GeneratingStoresAccountsForTheSelectedContractors()
		{
			using (frmMain form = Open("10201026"))
			{
				// Rows 0 and 1 in symbol order are 1005 and ALFA.
				Grid(form).dataView[0]["w_IsSelect"] = 1;
				Grid(form).dataView[1]["w_IsSelect"] = 1;
				List<string> shown = Ui.Answer(() => Click(form, "MnGenerujClick"), Ui.Reply(DialogResult.OK));
				Assert.Equal(new[] { "Podsumowanie: Wygenerowano 2 rachunków." }, shown);
				// 1005, whose symbol is digits, gets those digits as its number; ALFA has a
				// non-digit symbol and gets its id, 1. New rows take status N.
				Assert.Equal(new[] { "1|4|61109010140000071219812874|Santander|N",
					"2|2|86102010260000000000001005|PKO BP|N", "3|1|34102010260000000000000001|PKO BP|N" }, Db.Rows(Accounts));
				// The id counter ends one past the last id used, 4 after accounts 2 and 3.
				Assert.Equal(4, Convert.ToInt32(Db.Scalar("SELECT ido_wartosc FROM ins_ident WHERE ido_nazwa = 'rb__RachBankowy'")));
				// The generated contractors now have accounts, so only GAMMA remains in the
				// "without account" view.
				Assert.Equal("GAMMA", Listed(form));
				
				// NIP mode; ins_ident updated the second time
				Db.Scalar("UPDATE adr__Ewid SET adr_Skrytka = '1' WHERE adr_Symbol = '" + DataInterface.AppId + "'");
				// Parameters are read again so that mode 1 applies; GAMMA's number is then built
				// from its tax number digits, 5250001003.
				Ui.Call(form, "ReadParameters");
				Grid(form).dataView[0]["w_IsSelect"] = 1;
				Ui.Answer(() => Click(form, "MnGenerujClick"), Ui.Reply(DialogResult.OK));
				Assert.Equal("4|3|25102010260000005250001003|PKO BP|N", Db.Rows(Accounts).Last());
				Assert.Equal(5, Convert.ToInt32(Db.Scalar("SELECT ido_wartosc FROM ins_ident WHERE ido_nazwa = 'rb__RachBankowy'")));
			}
		}
		
		[Fact]
		public void GeneratingTellsWhatIsMissingAndAsksBeforeReplacingAnAccount()
		{
			using (frmMain form = Open())
			{
				Assert.Equal(new[] { "Brak parametru.: Nie wybrano w parametrach numeru banku." }, Ui.Answer(() => Click(form, "MnGenerujClick"), Ui.Reply(DialogResult.OK)));
			}
			using (frmMain form = Open("10201026", ""))
			{
				Assert.Equal(new[] { "Brak parametru.: Nie podano w parametrach identyfikatora rachunku." }, Ui.Answer(() => Click(form, "MnGenerujClick"), Ui.Reply(DialogResult.OK)));
			}
			using (frmMain form = Open("10201026"))
			{
				Assert.Equal(new[] { "Brak wyboru.: Nie wybrano w żadnego kontrahenta do generowania numeru rachunku bankowego." },
					Ui.Answer(() => Click(form, "MnGenerujClick"), Ui.Reply(DialogResult.OK)));
				
				Click(form, "TbKontoClick");
				Grid(form).dataView[2]["w_IsSelect"] = 1;
				Assert.Equal("DELTA", Grid(form).dataView[2]["w_Symbol"]);
				// Answering No to the replace question stores nothing, leaving the single existing
				// account.
				List<string> shown = Ui.Answer(() => Click(form, "MnGenerujClick"), Ui.Reply(DialogResult.No));
				Assert.StartsWith("Istniejące rachunki: Wybrano kontrahentów, którzy mają już przypisany rachunek bankowy.", Assert.Single(shown));
				Assert.Single(Db.Rows(Accounts));
				
				Grid(form).dataView[2]["w_IsSelect"] = 1;
				// Yes to the question, then OK to the summary: the old account is marked U and
				// DELTA, id 4, gets a new one.
				Ui.Answer(() => Click(form, "MnGenerujClick"), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.OK));
				Assert.Equal(new[] { "1|4|61109010140000071219812874|Santander|U", "2|4|50102010260000000000000004|PKO BP|N" }, Db.Rows(Accounts));
			}
		}
		
		[Fact]
		public void GeneratingForAContractorWhoseNumberIsTakenFallsBackToItsId()
		{
			using (frmMain form = Open("10201026"))
			{
				// Giving the existing account 1005's number makes that number taken, so 1005 falls
				// back to its id, 2.
				Db.Scalar("UPDATE rb__RachBankowy SET rb_Numer = '86102010260000000000001005'");
				Grid(form).dataView[0]["w_IsSelect"] = 1;
				Ui.Answer(() => Click(form, "MnGenerujClick"), Ui.Reply(DialogResult.OK));
				Assert.Equal("2|2|07102010260000000000000002|PKO BP|N", Db.Rows(Accounts).Last());
			}
		}
		
		[Fact]
		public void GenerateAccountNumberCheckDigitsPaddingCuttingAndNonDigits()
		{
			using (frmMain form = Open())
			{
				Func<string, string, string, object> generate = (bank, id, nr) => Ui.Call(form, "GenerateAccountNumber", bank, id, nr);
				// Generated numbers are two check digits, the 8-digit bank number, the account id,
				// then the number filling the rest to 26 digits.
				Assert.Equal("61109010140000071219812874", generate("10901014", "0000", "071219812874"));
				// With id "00", "5" is padded with zeros to 14 digits.
				Assert.Equal("23102010260000000000000005", generate("10201026", "00", "5"));
				// With a 4-digit id only 12 digits are left, so the number keeps its first 12
				// digits and drops the rest.
				Assert.Equal("38102010261234123456789012", generate("10201026", "1234", "123456789012345"));
				// Any non-digit in the number, id or bank gives an empty result.
				Assert.Equal("", generate("10201026", "00", "12a"));
				Assert.Equal("", generate("10201026", "0x", "12"));
				Assert.Equal("", generate("1020 1026", "00", "12"));
			}
		}
		
		[Fact]
		public void ParametryFromTheMenuRereadsTheSettingsRefreshAndExit()
		{
			frmMain form = Open();
			Ui.Answer(() => Click(form, "MnParametryClick"), dialog =>
			{
				// Bank entry 3, id "77" and mode entry 1 must appear in the form's parameter
				// fields after OK, with the bank's number and name.
				Ui.Get<ComboBox>(dialog, "cmbBank").SelectedIndex = 3;
				Ui.Get<TextBox>(dialog, "txtIdRachunku").Text = "77";
				Ui.Get<ComboBox>(dialog, "cmbNrIdKontrahenta").SelectedIndex = 1;
				Ui.Get<Button>(dialog, "cmdOK").PerformClick();
			});
			Assert.Equal("11401010|77|1|mBank", string.Join("|", new[] { "m_strParamNrBanku", "m_strParamIdRachunku", "m_nParamMode", "m_strParamNazwaBanku" }.Select(f => Ui.Get<object>(form, f))));
			
			Ui.Call(form, "SortList", Menu(form, "mnNazwa"), null);
			// The new contractor's name sorts first, so after refresh it leads the list ordered by
			// name.
			Db.Scalar("INSERT kh__Kontrahent VALUES (7, 'BETA', NULL, 0, 0); INSERT adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa) VALUES (8, 7, 1, 'Aaa Beta')");
			Click(form, "MnOdswiezClick");
			Assert.Equal("BETA ALFA 1005 GAMMA", Listed(form));
			
			object connection = Ui.Get<object>(form, "m_Connection");
			// Exiting must also close the form's connection.
			Click(form, "MnZakonczClick");
			Assert.True(form.IsDisposed || !form.Visible);
			Assert.Equal(System.Data.ConnectionState.Closed, Ui.Get<System.Data.ConnectionState>(connection, "State"));
		}
		
		[Fact]
		public void WindowPlacementRowHeightAndColumnWidthsAreKeptInTheRegistry()
		{
			frmMain form = Open();
			GridView grid = Grid(form);
			// Changed width, row height and bounds must reach the registry when the form closes.
			grid.TableStyles[0].GridColumnStyles["w_Nazwa"].Width = 222;
			grid.RowHeight = 30;
			form.SetBounds(40, 50, 700, 500);
			form.Close();
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DataInterface.AppRegistryPath))
			{
				Assert.Equal("0|40|50|700|500|222|30", string.Join("|", new[] { "State", "X", "Y", "Width", "Height", "Nazwa", "RowHeight" }.Select(n => key.GetValue(n))));
			}
			
			// FormatGrid reads the width and row height back
			using (form = Create())
			{
				// A new form on the same registry key gets the stored width and row height back
				// from FormatGrid.
				grid = Grid(form);
				grid.DataSource = Ui.Call(form, "GetTableStructure");
				Ui.Call(form, "FormatGrid", grid);
				Assert.Equal(222, grid.TableStyles[0].GridColumnStyles["w_Nazwa"].Width);
				Assert.Equal(30, grid.RowHeight);
			}
		}
	}
}
