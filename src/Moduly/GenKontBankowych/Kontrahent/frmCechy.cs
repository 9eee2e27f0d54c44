namespace GeneratorKontBankowych
{
	/// <summary>
	/// Wybór cech kontrahentów; Wybrane jak "<3> <7>"
	/// </summary>
	public class frmCechy : frmWybor
	{
		public frmCechy(string A_strConnection, bool A_bCheckOnClick)
			: base(A_strConnection, A_bCheckOnClick, "SELECT ckh_Id, ckh_Nazwa FROM sl_CechaKh ORDER BY ckh_Nazwa", "<{0}>")
		{
			this.Text = "Cechy kontrahentów";
		}
	}
}
