using System;
using System.Windows.Forms;

namespace GeneratorKontBankowych
{
	/// <summary>
	/// Warunki filtrowania listy kontrahentów
	/// </summary>
	public partial class frmFilterKontrahenci : Form
	{
		public frmFilterKontrahenci()
		{
			// Wymagane przez Projektant formularzy Windows
			InitializeComponent();
		}
	}
}
