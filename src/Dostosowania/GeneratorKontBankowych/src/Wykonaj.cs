/*
 * Plug-in entry point: Wykonaj opens the main window modally on the host's ADODB connection, and
 * Programy reports only the Subiekt value.
 */
using System.Windows.Forms;
using ADODB;


using ZestManLib;

namespace GeneratorKontBankowych
{
	public class GeneratorKontBankowych : IZestawienieWlasne
	{
		private const int Subiekt = 1;
		private const int Rachmistrz_KPIR = 2;
		private const int Rachmistrz_Ryczalt = 4;
		private const int mikroGratyfikant = 8;
		
		public string Nazwa { get { return "Generator kont bankowych"; } }
		public string Opis { get { return "Pomaga wygenerować numery kont bankowych dla kontrahentów"; } }
		public int Programy { get { return Subiekt; } }
		
		public void Wykonaj(IZestawienieComDane pZestawienieComDane)
		{
			// The cast assumes the host passes an ADODB Connection object.
			using (frmMain form = new frmMain((Connection)pZestawienieComDane.Connection))
			{
				form.ShowDialog();
			}
		}
	}
}
