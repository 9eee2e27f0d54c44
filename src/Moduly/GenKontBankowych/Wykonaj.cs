/*
 * Host plug-in entry, offered to program 1: Wykonaj casts the host's connection to ADO, shows the
 * main window modally over it, and disposes the window once closed.
 */
using ADODB;
using ZestManLib;

namespace GeneratorKontBankowych
{
	public class GenKontBankowych : IZestawienieWlasne
	{
		private const int Subiekt = 1;
		
		public string Nazwa { get { return "Generator kont bankowych"; } }
		public string Opis { get { return "Generuje numery kont bankowych dla wybranych kontrahentów"; } }
		public int Programy { get { return Subiekt; } }
		
		public void Wykonaj(IZestawienieComDane pZestawienieComDane)
		{
			using (frmMain form = new frmMain((Connection)pZestawienieComDane.Connection))
			{
				form.ShowDialog();
			}
		}
	}
}
