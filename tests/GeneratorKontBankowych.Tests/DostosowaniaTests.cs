using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeneratorKontBankowych.Tests
{
	/// <summary>The plug-in GeneratorKontBankowych.dll: its start and the Parametry dialog (jobs 1-5).</summary>
	public class DostosowaniaTests
	{
		/// <summary>Opens Parametry from the main window as the user does; the step gets the dialog and must close it.</summary>
		static void WithParametry(Action<frmParametry> step)
		{
			using (frmMain main = new frmMain(new ADODB.Connection { ConnectionString = Db.HostConnectionString }))
			{
				main.Show();
				Ui.Answer(() => Ui.Call(main, "cmdParametry_Click", main, EventArgs.Empty), form => step((frmParametry)form));
				main.Close();
			}
		}
		
		static void Select(frmParametry form, int bank, string idRachunku, int mode, params string[] cechy)
		{
			Ui.Get<ComboBox>(form, "cmbBank").SelectedIndex = bank;
			Ui.Get<TextBox>(form, "txtIdRachunku").Text = idRachunku;
			Ui.Get<ComboBox>(form, "cmbNrIdKontrahenta").SelectedIndex = mode;
			CheckedListBox list = Ui.Get<CheckedListBox>(form, "listCechy");
			for (int i = 0; i < list.Items.Count; i++)
				list.SetItemChecked(i, cechy.Contains(list.Items[i].ToString()));
		}
		
		static string Settings()
		{
			return (string)Db.Scalar("SELECT CONCAT_WS('|', COUNT(*), MIN(adr_Id), MIN(adr_Telefon), MIN(adr_Faks), MIN(adr_Skrytka), MIN(adr_Nazwa), MIN(adr_NazwaPelna))" +
				" FROM adr__Ewid WHERE adr_Symbol = '" + DataInterface.AppId + "'");
		}
		
		[Fact]
		public void HostListsAndStartsThePluginOnItsConnectionAndClosingClosesIt()
		{
			Db.Reset();
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			object connection = null;
			ConnectionState stateWhileOpen = ConnectionState.Closed;
			try
			{
				Ui.Answer(() => Host.Program.Main(new[] { typeof(frmMain).Assembly.Location, Db.HostConnectionString }), form =>
				{
					connection = Ui.Get<object>(form, "_connection");
					stateWhileOpen = Ui.Get<ConnectionState>(connection, "State");
					form.Close();
				});
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.Equal(new[] { "Generator kont bankowych", "Pomaga wygenerować numery kont bankowych dla kontrahentów" },
				output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
			Assert.Equal(1, new GeneratorKontBankowych().Programy);
			Assert.Equal(ConnectionState.Open, stateWhileOpen);
			Assert.Equal(ConnectionState.Closed, Ui.Get<ConnectionState>(connection, "State"));
		}
		
		[Fact]
		public void ParametryListsBanksAndFeaturesAndSelectsTheSavedSettings()
		{
			Db.Reset();
			Db.Scalar("INSERT adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Telefon, adr_Faks, adr_Skrytka, adr_NazwaPelna, adr_Symbol)" +
				" VALUES (-1, -1, -1, '10501038', '0042', '1', '[2][3]', '" + DataInterface.AppId + "')");
			WithParametry(form =>
			{
				Assert.Equal(new[] { "", "10201026 - PKO BP", "10501038 - ING Bank Śląski", "11401010 - mBank" },
					Ui.Get<ComboBox>(form, "cmbBank").Items.Cast<object>().Select(i => i.ToString()));
				Assert.Equal(2, Ui.Get<ComboBox>(form, "cmbBank").SelectedIndex);
				Assert.Equal("0042", Ui.Get<TextBox>(form, "txtIdRachunku").Text);
				Assert.Equal(1, Ui.Get<ComboBox>(form, "cmbNrIdKontrahenta").SelectedIndex);
				CheckedListBox list = Ui.Get<CheckedListBox>(form, "listCechy");
				Assert.Equal(new[] { "Eksport", "Stały klient", "VIP" }, list.Items.Cast<object>().Select(i => i.ToString()));
				Assert.Equal(new[] { "Eksport", "VIP" }, list.CheckedItems.Cast<object>().Select(i => i.ToString()));
				Assert.True(Ui.Get<CheckBox>(form, "checkCechy").Checked);
				Assert.Equal("Dodanie automatycznego generowania rachunków", Ui.Get<Button>(form, "cmdAuto").Text);
				form.Close();
			});
		}
		
		[Fact]
		public void ParametryOkInsertsTheSettingsRowThenUpdatesItAndAnulujLeavesIt()
		{
			Db.Reset();
			WithParametry(form => { Select(form, 1, "77", 0, "VIP"); Ui.Get<Button>(form, "cmdCancel").PerformClick(); });
			Assert.Equal("0", Settings());
			
			WithParametry(form => { Select(form, 1, "0012", 0, "VIP", "Eksport"); Ui.Get<CheckBox>(form, "checkCechy").Checked = true; Ui.Get<Button>(form, "cmdOK").PerformClick(); });
			Assert.Equal("1|-1|10201026|0012|0|PKO BP|[3][2]", Settings());
			
			WithParametry(form => { Select(form, 3, "5", 1); Ui.Get<Button>(form, "cmdOK").PerformClick(); });
			Assert.Equal("1|-1|11401010|5|1|mBank|-1", Settings());
			
			// Unticked "Tylko kontrahenci o przypisanych cechach" stores no features, and shows unticked again
			WithParametry(form => { Select(form, 3, "5", 1, "VIP"); Ui.Get<CheckBox>(form, "checkCechy").Checked = false; Ui.Get<Button>(form, "cmdOK").PerformClick(); });
			Assert.Equal("1|-1|11401010|5|1|mBank|", Settings());
			WithParametry(form => { Assert.False(Ui.Get<CheckBox>(form, "checkCechy").Checked); form.Close(); });
		}
		
		[Fact]
		public void AccountIdBoxTakesDigitsSelectsOnEnterAndClearsANonNumberOnLeave()
		{
			Db.Reset();
			WithParametry(form =>
			{
				TextBox box = Ui.Get<TextBox>(form, "txtIdRachunku");
				KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7'), back = new KeyPressEventArgs('\b');
				foreach (KeyPressEventArgs key in new[] { letter, digit, back })
					Ui.Call(form, "TxtKeyPress", box, key);
				Assert.Equal(new[] { true, false, false }, new[] { letter.Handled, digit.Handled, back.Handled });
				
				box.Text = "0070";
				Ui.Call(form, "TxtEnter", box, EventArgs.Empty);
				Assert.Equal(4, box.SelectionLength);
				Ui.Call(form, "TxtLeave", box, EventArgs.Empty);
				Assert.Equal("0070", box.Text);
				box.Text = "12-3";
				Ui.Call(form, "TxtLeave", box, EventArgs.Empty);
				Assert.Equal("", box.Text);
				form.Close();
			});
		}
		
		[Fact]
		public void OnlyContractorsWithFeaturesEnablesTheFeatureList()
		{
			Db.Reset();
			WithParametry(form =>
			{
				CheckBox check = Ui.Get<CheckBox>(form, "checkCechy");
				CheckedListBox list = Ui.Get<CheckedListBox>(form, "listCechy");
				Assert.False(check.Checked);
				Assert.False(list.Enabled);
				check.Checked = true;
				Assert.True(list.Enabled);
				check.Checked = false;
				Assert.False(list.Enabled);
				form.Close();
			});
		}
		
		[Fact]
		public void AutomaticGenerationScriptsInTheResourceParseAsTSql()
		{
			System.Resources.ResourceManager manager = new System.Resources.ResourceManager("GeneratorKontBankowych.myResource", typeof(frmParametry).Assembly);
			TSqlParser parser = new TSql160Parser(true);
			foreach (string name in new[] { "CreateTrigger", "CreateProcedure" })
			{
				IList<ParseError> errors;
				TSqlScript script = (TSqlScript)parser.Parse(new StringReader(Encoding.UTF8.GetString((byte[])manager.GetObject(name))), out errors);
				Assert.Empty(errors.Select(e => name + " " + e.Line + ": " + e.Message));
				TSqlStatement statement = Assert.Single(Assert.Single(script.Batches).Statements);
				if (name == "CreateTrigger")
					Assert.Equal("tr_DokKhGenerateIBAN", ((CreateTriggerStatement)statement).Name.BaseIdentifier.Value);
				else
					Assert.Equal("spGenerateIBAN", ((CreateProcedureStatement)statement).ProcedureReference.Name.BaseIdentifier.Value);
			}
			Assert.Contains("'" + DataInterface.AppId + "'", Encoding.UTF8.GetString((byte[])manager.GetObject("CreateProcedure")));
		}
		
		[Fact]
		public void AutomaticGenerationButtonRemovesWhatTheDatabaseHoldsAndItsCaptionFollows()
		{
			Db.Reset();
			Db.Scalar("CREATE PROCEDURE spGenerateIBAN(A_Id INT) SELECT A_Id");
			Db.Scalar("CREATE TRIGGER tr_DokKhGenerateIBAN AFTER INSERT ON dok__Dokument FOR EACH ROW DO 0");
			List<string> shown = null;
			WithParametry(form =>
			{
				Button button = Ui.Get<Button>(form, "cmdAuto");
				Assert.Equal("Usunięcie automatycznego generowania rachunków", button.Text);
				button.PerformClick();
				Assert.Equal("Dodanie automatycznego generowania rachunków", button.Text);
				Assert.Equal("0", Db.Scalar("SELECT CONCAT_WS('|', COUNT(*)) FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_NAME = 'spGenerateIBAN'"));
				Assert.Equal("0", Db.Scalar("SELECT CONCAT_WS('|', COUNT(*)) FROM information_schema.TRIGGERS WHERE TRIGGER_SCHEMA = DATABASE()"));
				
				// The T-SQL of the install path cannot run on the stand-in: the server's syntax error is shown
				shown = Ui.Answer(button.PerformClick, Ui.Reply(DialogResult.OK));
				Assert.Equal("Dodanie automatycznego generowania rachunków", button.Text);
				form.Close();
			});
			Assert.Contains("SQL syntax", Assert.Single(shown));
		}
	}
}
