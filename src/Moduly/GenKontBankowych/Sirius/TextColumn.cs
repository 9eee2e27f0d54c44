using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sirius
{
	/// <summary>
	/// Kolumna tekstowa siatki GridView
	/// </summary>
	public class TextColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// Numer kolumny w tabeli danych
		/// </summary>
		public int ListNumber { get; set; }
		
		public TextColumn(GridView A_Grid, Font A_Font)
		{
			this.TextBox.Font = A_Font;
		}
	}
}
