/*
 * Checks the string helpers that parse numbers, print them and search text, and the list that
 * keeps distinct strings with stable indexes.
 */
using De.Selmerex.Utility.Parser;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class ParserTests
	{
		[Fact]
		public void DllStringConvertsNumbersAndFindsText()
		{
			Assert.Equal(2.5, DllString.StrToD("2.5mm"));
			// StrLastI reports how many characters the previous parse used: 3 for "2.5" out of
			// "2.5mm", 3 for "-12" before the semicolon, and 4 for all of "0.25".
			Assert.Equal(3, DllString.StrLastI());
			Assert.Equal(-12, DllString.StrToL("-12;"));
			Assert.Equal(3, DllString.StrLastI());
			Assert.Equal(0.25f, DllString.StrToF("0.25"));
			Assert.Equal(4, DllString.StrLastI());

			string cText = "";
			DllString.DToStr(2.5, ref cText);
			Assert.Equal("2.5", cText);

			// Positions count from zero, so "0," in "PU10,20;" starts at 3 and the semicolon sits
			// at 7. A miss gives -1.
			Assert.Equal(3, DllString.StrStr("PU10,20;", "0,"));
			Assert.Equal(-1, DllString.StrStr("PU10,20;", "PD"));
			Assert.Equal(7, DllString.StrChr("PU10,20;", ';'));
			Assert.Equal(-1, DllString.StrChr("PU10,20;", 'X'));
		}
	

		[Fact]
		public void StringListCheckAddsOnlyNewStrings()
		{
			StringList cList = new StringList();
			Assert.Equal(0, cList.Check("PU"));
			Assert.Equal(1, cList.Check("PD"));
			Assert.Equal(0, cList.Check("PU"));
			// The match is case-sensitive, so "pu" becomes a third entry at index 2 and does not
			// reuse "PU" at 0.
			Assert.Equal(2, cList.Check("pu"));
			Assert.Equal(3, cList.Get().Count);
		}
	}
}
