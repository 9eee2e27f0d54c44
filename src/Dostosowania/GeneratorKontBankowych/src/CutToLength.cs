using System;

namespace GeneratorKontBankowych
{
	public static class StringExtensions
	{
		/// <summary>
		/// Tekst obcięty do co najwyżej podanej liczby znaków
		/// </summary>
		public static string CutToLength(this string A_strText, int A_nLength)
		{
			return A_strText.Length > A_nLength ? A_strText.Substring(0, A_nLength) : A_strText;
		}
	}
}
