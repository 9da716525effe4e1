/*
 * Loads a sectioned text file and checks lookup by section and number, filling of %n placeholders,
 * the not-found message and the reading of Latin-1 and UTF-8 files.
 */
using System.IO;
using De.Selmerex.Utility.File.Txt;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class TxtAdminTests
	{
		[Fact]
		public void GetFillsThePlaceholdersOfANumberedLine()
		{
			string cFile = Path.GetTempFileName();
			// Each section header is followed by lines made of a number and its text, with
			// placeholders %1, %2 and so on.
			System.IO.File.WriteAllText(cFile, "[Error]\n1 File %1 not found\n2 Line %1 of %2\n12 Twelve %10\n[Info]\n1 Ready\n3 Later\n");
			TxtAdmin cTxtAdmin = new TxtAdmin();
			cTxtAdmin.Load(cFile);

			Assert.Equal("File a.txt not found", cTxtAdmin.Get("[Error]", 1, "a.txt"));
			Assert.Equal("Line 3 of 7", cTxtAdmin.Get("[Error]", 2, new string[] { "3", "7" }));
			// With one argument given, %10 is left as it stands and is not read as %1 followed by
			// a 0.
			Assert.Equal("Twelve %10", cTxtAdmin.Get("[Error]", 12, "x"));
			Assert.Equal("Ready", cTxtAdmin.Get("[Info]", 1));
			// When the section or the number is missing, the message names both, joined by a
			// comma.
			Assert.Equal("Text not found [Warn],1", cTxtAdmin.Get("[Warn]", 1));
			Assert.Equal("Text not found [Error],3", cTxtAdmin.Get("[Error]", 3));

			// The same file is loaded again, first as Latin-1 without a byte order mark and then
			// as UTF-8 with one. The umlauts and ß must come out right in both cases.
			System.IO.File.WriteAllText(cFile, "[Info]\n1 Größe\n", System.Text.Encoding.GetEncoding("ISO-8859-1"));
			cTxtAdmin.Load(cFile);
			Assert.Equal("Größe", cTxtAdmin.Get("[Info]", 1));
			System.IO.File.WriteAllText(cFile, "[Info]\n1 Maß\n", new System.Text.UTF8Encoding(true));
			cTxtAdmin.Load(cFile);
			System.IO.File.Delete(cFile);
			// The file is already deleted here, so Get() must return the text held from the load,
			// with the byte order mark left out.
			Assert.Equal("[Info]\n1 Maß\n", cTxtAdmin.Get());
		}
	}
}
