/*
 * Checks the file helpers against a temporary folder. It covers TxtFile reading by line, by block
 * and with its counters, a SerializableFile round trip of a ToolList and a PositionList,
 * DirectoryFiles listing, and Expansion.GetExt picking a filter pattern.
 */
using System;
using System.Collections.Generic;
using System.IO;
using De.Selmerex.Source;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.File;
using De.Selmerex.Utility.File.Txt;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class FileTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets its own empty folder, and
		/// Dispose deletes it with all its contents.
		/// </summary>
		private string myFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		public FileTests()
		{
			Directory.CreateDirectory(myFolder);
		}

		public void Dispose()
		{
			Directory.Delete(myFolder, true);
		}

		private string Write(string aName, string aText)
		{
			string cFile = Path.Combine(myFolder, aName);
			System.IO.File.WriteAllText(cFile, aText);
			return cFile;
		}

		[Fact]
		public void TxtFileReadsLinesAndBlocks()
		{
			// Mixes \r\n and \n line ends, with an empty line between the two commands.
			string cFile = Write("a.txt", "PU;\r\n\r\nPD10,20;\n");

			TxtFile cLines = new TxtFile(cFile);
			Assert.True(cLines.ReadLine());
			Assert.Equal("PU;", cLines.Current);
			Assert.True(cLines.ReadLine());
			Assert.Equal("", cLines.Current);
			Assert.True(cLines.ReadLine());
			Assert.Equal("PD10,20;", cLines.Current);
			Assert.False(cLines.ReadLine());

			TxtFile cCounted = new TxtFile(Write("b.txt", "alpha\r\n\r\nbeta gamma\r\n"));
			// Position and Counter give the byte offset after each line and its end: "alpha\r\n"
			// ends at 7, the empty "\r\n" at 9, and "beta gamma\r\n" at 21.
			foreach (long cPosition in new long[] { 7, 9, 21 })
			{
				Assert.True(cCounted.ReadLine());
				Assert.Equal(cPosition, cCounted.Position);
				Assert.Equal(cPosition, cCounted.Counter);
			}

			TxtFile cPLines = new TxtFile(cFile);
			Assert.True(cPLines.ReadPLine());
			Assert.Equal("PU;", cPLines.Current);
			// ReadPLine skips the empty line that ReadLine returns as an empty string.
			Assert.True(cPLines.ReadPLine());
			Assert.Equal("PD10,20;", cPLines.Current);
			Assert.False(cPLines.ReadPLine());

			Assert.Equal("PU;", new string(new TxtFile(cFile).Read(3)));
			// Asking for 100 characters gives only the 16 in the file: 3 + 2 + 2 + 8 + 1.
			Assert.Equal(16, new TxtFile(cFile).Read(100).Length);
		}

		[Fact]
		public void SerializableFileSavesAndOpens()
		{
			string cFile = Path.Combine(myFolder, "tool.bin");
			ToolList cTools = new ToolList(3) { Name = "Mills" };
			cTools.ActiveAllTools();

			new SerializableFile().Save(cFile, cTools);
			ToolList cRead = (ToolList)new SerializableFile().Open(cFile);

			Assert.Equal("Mills", cRead.Name);
			Assert.Equal(3, cRead.List.Count);
			Assert.True(cRead.GetTool(2).Activ);

			PositionList cList = new PositionList { List = new List<List<byte[]>> { PositionListTests.Square() } };
			cList.Tools.UpdateTool(new ToolProperty { T = 4, Name = "Drill", Activ = true });
			// Sets the pause bit of record 2 in path 0; after reading, the test checks
			// PosEditor.C_Pause in that record's flag byte.
			cList.SetPause(0, 2);
			cFile = Path.Combine(myFolder, "paths.bin");
			new SerializableFile().Save(cFile, cList);
			PositionList cReadList = (PositionList)new SerializableFile().Open(cFile);
			// xUnit compares the two byte arrays element by element.
			Assert.Equal(cList.List[0], cReadList.List[0]);
			Assert.Equal("Drill", cReadList.Tools.GetTool(4).Name);
			Assert.NotEqual(0, cReadList.List[0][2][PosEditor.C_Flags] & PosEditor.C_Pause);
			Assert.Throws<FileNotFoundException>(() => new SerializableFile().Open(Path.Combine(myFolder, "none.bin")));
			// The test expects Open to throw SerializationException for a file saved from a
			// Version object.
			new SerializableFile().Save(cFile, new Version(1, 2));
			Assert.Throws<System.Runtime.Serialization.SerializationException>(() => new SerializableFile().Open(cFile));
		}

		[Fact]
		public void DirectoryFilesListsFilesAndFolders()
		{
			Write("a.plt", "");
			Write("b.plt", "");
			Write("c.txt", "");
			Directory.CreateDirectory(Path.Combine(myFolder, "sub"));

			// Only the two .plt files match, and the folder lists its one subfolder; a missing
			// folder gives empty results rather than an exception.
			Assert.Equal(2, DirectoryFiles.GetFiles(myFolder, "*.plt").Count);
			Assert.Equal(new[] { Path.Combine(myFolder, "sub") }, DirectoryFiles.GetDirectories(myFolder));
			Assert.Empty(DirectoryFiles.GetFiles(Path.Combine(myFolder, "none"), "*.*"));
			Assert.Empty(DirectoryFiles.GetDirectories(Path.Combine(myFolder, "none")));
		}

		[Fact]
		public void ExpansionGetExtPicksTheFilterPattern()
		{
			string cFilter = "HPGL files|*.plt|All files|*.*";
			// The index counts the patterns from 1, where each pattern is the second part of a
			// name|pattern pair; past the last pattern it gives an empty string.
			Assert.Equal("*.plt", Expansion.GetExt(cFilter, 1));
			Assert.Equal("*.*", Expansion.GetExt(cFilter, 2));
			Assert.Equal("", Expansion.GetExt(cFilter, 3));
		}
	}
}
