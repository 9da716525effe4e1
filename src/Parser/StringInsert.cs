using System.Text.RegularExpressions;

namespace De.Selmerex.Utility.Parser
{
	/// <summary>
	/// Fills numbered placeholders written %1, %2, ... in a text.
	/// </summary>
	public class StringInsert
	{
		/// <summary>
		/// Replaces every placeholder %aNumber with aInsert; %1 does not match the start of %10.
		/// </summary>
		public static string Insert(string aText, int aNumber, string aInsert)
		{
			return Regex.Replace(aText, "%" + aNumber + "(?![0-9])", cMatch => aInsert);
		}
	}
}
