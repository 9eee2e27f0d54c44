using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Sirius
{
	/// <summary>
	/// Siatka danych sortowana kliknięciem w nagłówek, zapamiętująca w rejestrze szerokości kolumn
	/// </summary>
	public class GridView : DataGrid
	{
		/// <summary>
		/// Numer kolumny sortującej (od 1, licząc kolumny z tekstem nagłówka)
		/// </summary>
		public int SortedColumn { get; set; }
		public bool SortAscent { get; set; }
		
		/// <summary>
		/// Klucz w HKCU, pod którym zapisywane są szerokości kolumn (wg tekstu nagłówka)
		/// </summary>
		public string RegisterPrefsPath { get; set; }
		
		/// <summary>
		/// Ilość linii tekstu w wierszu
		/// </summary>
		public int RowLines { get; set; }
		
		/// <summary>
		/// Wysokość wiersza, nadawana dodawanym stylom tabeli
		/// </summary>
		public int RowHeight { get; set; }
		
		public event EventHandler SortChanged;
		
		public GridView()
		{
			this.RowLines = 1;
			this.SortAscent = true;
			this.TableStyles.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(this.TableStylesChanged);
		}
		
		public DataView dataView
		{
			get { return this.DataSource as DataView; }
		}
		
		public int Count
		{
			get { return this.dataView == null ? 0 : this.dataView.Count; }
		}
		
		public void MakeSort()
		{
			DataGridColumnStyle myColumn = GetSortColumn(this.SortedColumn);
			if (myColumn != null && this.dataView != null)
				this.dataView.Sort = myColumn.MappingName + (this.SortAscent ? " ASC" : " DESC");
			this.Invalidate();
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			
			DataGrid.HitTestInfo myHit = this.HitTest(e.X, e.Y);
			if (myHit.Type != DataGrid.HitTestType.ColumnHeader || this.TableStyles.Count == 0)
				return;
			
			GridColumnStylesCollection myColumns = this.TableStyles[0].GridColumnStyles;
			if (myColumns[myHit.Column].HeaderText.Length == 0)
				return;
			
			int myNumber = 0;
			for (int i = 0; i <= myHit.Column; i++)
			{
				if (myColumns[i].HeaderText.Length > 0)
					myNumber++;
			}
			
			this.SortAscent = myNumber == this.SortedColumn ? !this.SortAscent : true;
			this.SortedColumn = myNumber;
			MakeSort();
			if (this.SortChanged != null)
				this.SortChanged(this, EventArgs.Empty);
		}
		
		private DataGridColumnStyle GetSortColumn(int A_nNumber)
		{
			if (this.TableStyles.Count == 0)
				return null;
			foreach (DataGridColumnStyle myColumn in this.TableStyles[0].GridColumnStyles)
			{
				if (myColumn.HeaderText.Length > 0 && --A_nNumber == 0)
					return myColumn;
			}
			return null;
		}
		
		private void TableStylesChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
		{
			DataGridTableStyle myTable = e.Element as DataGridTableStyle;
			if (e.Action != System.ComponentModel.CollectionChangeAction.Add || myTable == null)
				return;
			
			// Pusta siatka nie ma wierszy (a DataGrid Mono zgłasza przy niej błąd kończenia edycji)
			if (this.RowHeight > 0 && this.Count > 0)
				myTable.PreferredRowHeight = this.RowHeight;
			foreach (DataGridColumnStyle myColumn in myTable.GridColumnStyles)
				myColumn.WidthChanged += new EventHandler(this.ColumnWidthChanged);
		}
		
		private void ColumnWidthChanged(object sender, EventArgs e)
		{
			DataGridColumnStyle myColumn = (DataGridColumnStyle)sender;
			if (string.IsNullOrEmpty(this.RegisterPrefsPath) || myColumn.HeaderText.Length == 0)
				return;
			
			using (RegistryKey myReg = Registry.CurrentUser.CreateSubKey(this.RegisterPrefsPath))
			{
				myReg.SetValue(myColumn.HeaderText, myColumn.Width);
			}
		}
	}
}
