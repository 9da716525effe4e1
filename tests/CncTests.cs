/*
 * Checks that GetInterval counts whole thousands of bytes with a minimum of one, that MPosition
 * clones and compares correctly, and that BitPolygon reads the flag bits of a record.
 */
using System.IO;
using De.Selmerex.Source;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class CncTests
	{
		[Fact]
		public void GetIntervalCountsThousandsOfBytesAtLeastOne()
		{
			// 2500 bytes give 2, and 500 bytes still give 1.
			Assert.Equal(2, C_Basics.GetInterval(2500L));
			Assert.Equal(1, C_Basics.GetInterval(500L));
			string cFile = Path.GetTempFileName();
			System.IO.File.WriteAllBytes(cFile, new byte[3000]);
			Assert.Equal(3, C_Basics.GetInterval(cFile));
			System.IO.File.Delete(cFile);
			// Once the file is deleted, the path overload throws FileNotFoundException instead of
			// returning a count.
			Assert.Throws<FileNotFoundException>(() => C_Basics.GetInterval(cFile));
		}

		[Fact]
		public void MPositionCloneEqualsUntilChanged()
		{
			MPosition cPosition = new MPosition(1, 1.5, 2, 3, 4, "start", true);
			MPosition cClone = (MPosition)cPosition.Clone();

			Assert.NotSame(cPosition, cClone);
			Assert.True(cPosition.Equals(cClone));
			cClone.Text = "other";
			// Text does not take part in Equals, so the changed clone still compares equal.
			Assert.True(cPosition.Equals(cClone));
			cClone.A = 5;
			Assert.False(cPosition.Equals(cClone));
			Assert.False(cPosition.Equals(new MPosition(2, 1.5, 2, 3, 4)));
		}

		[Fact]
		public void BitPolygonReadsTheFlagsOfARecord()
		{
			Position cPosition = new Position { X = 1, Y = 2 };
			cPosition.SetDown();
			BitPolygon cBits = new BitPolygon(cPosition.ToByteArray());
			Assert.True(cBits.Get(BitPolygon.C_DownPos));
			Assert.False(cBits.Get(BitPolygon.C_SelectPos));
		}
	}
}
