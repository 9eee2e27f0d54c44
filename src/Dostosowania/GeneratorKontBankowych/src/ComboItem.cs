using System;

namespace GeneratorKontBankowych
{
	/// <summary>
	/// Pozycja listy wyboru: wyświetlany tekst i związane z nim wartości
	/// </summary>
	public class ComboItem
	{
		private string m_strText;
		
		public object Value { get; private set; }
		public object ValueExt { get; private set; }
		
		public ComboItem(string A_strText, object A_Value) : this(A_strText, A_Value, null)
		{
		}
		
		public ComboItem(string A_strText, object A_Value, object A_ValueExt)
		{
			this.m_strText = A_strText;
			this.Value = A_Value;
			this.ValueExt = A_ValueExt;
		}
		
		public override string ToString()
		{
			return this.m_strText;
		}
	}
}
