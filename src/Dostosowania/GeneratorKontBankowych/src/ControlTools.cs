/*
 * Shared handlers for text boxes: Enter selects all the text, and the Long pair keeps a box to
 * digits by blocking other typed keys and emptying it on leaving.
 */
using System;
using System.Windows.Forms;

namespace GeneratorKontBankowych
{
	/// <summary>
	/// Wspólne obsługi zdarzeń pól edycyjnych
	/// </summary>
	public static class ControlTools
	{
		public static void TextBox_Enter(object sender, EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}
		
		public static void Long_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control characters such as Backspace still pass, so deleting and clipboard shortcuts
			// work, which is why Long_Leave re-checks the text.
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
				e.Handled = true;
		}
		
		public static void Long_Leave(object sender, EventArgs e)
		{
			TextBox myTextBox = (TextBox)sender;
			for (int i = 0; i < myTextBox.Text.Length; i++)
			{
				if (!char.IsDigit(myTextBox.Text, i))
				{
					myTextBox.Text = string.Empty;
					break;
				}
			}
		}
	}
}
