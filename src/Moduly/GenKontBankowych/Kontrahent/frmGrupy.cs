namespace GeneratorKontBankowych
{
	/// <summary>
	/// Wybór grup kontrahentów; Wybrane jak "3 7"
	/// </summary>
	public class frmGrupy : frmWybor
	{
		public frmGrupy(string A_strConnection, bool A_bCheckOnClick)
			: base(A_strConnection, A_bCheckOnClick, "SELECT grk_Id, grk_Nazwa FROM sl_GrupaKh ORDER BY grk_Nazwa", "{0}")
		{
			this.Text = "Grupy kontrahentów";
		}
	}
}
