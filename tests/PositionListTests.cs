/*
 * Builds paths of byte records and checks that PositionList and its helpers handle them. The tests
 * cover clearing selections, finding the nearest segment, XML round trips, pause flags,
 * closed-path detection and moving the start point. Record and Square give every test the same
 * small shapes, and Flag reads one flag bit straight from a record.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using De.Selmerex.Source;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class PositionListTests
	{
		/// <summary>
		/// The record starts pen-up and is switched to pen-down only when aDown is set, so a false
		/// value leaves a travel move.
		/// </summary>
		internal static byte[] Record(float aX, float aY, bool aDown)
		{
			Position cPosition = CurveTests.At(aX, aY);
			if (aDown)
				cPosition.SetDown();
			return cPosition.ToByteArray();
		}

		internal static List<byte[]> Square()
		{
			// Five records: a pen-up start at the origin, then four drawn sides that end on the
			// origin again, which makes a closed square.
			return new List<byte[]> { Record(0, 0, false), Record(10, 0, true), Record(10, 10, true), Record(0, 10, true), Record(0, 0, true) };
		}

		private static bool Flag(byte[] aRecord, byte aFlag)
		{
			return (aRecord[PosEditor.C_Flags] & aFlag) != 0;
		}

		[Fact]
		public void RemoveSelectClearsEverySelection()
		{
			List<byte[]> cPath = Square();
			PosEditor.Select(cPath, 1, true);
			PosEditor.Select(cPath, 3, true);
			PositionList cList = new PositionList { List = new List<List<byte[]>> { cPath, Square() } };
			// This selects records in both paths, so the check below covers the whole list and not
			// only its first path.
			PosEditor.Select(cList.List[1], 0, true);

			cList.RemoveSelect();

			Assert.All(cList.List, aPath => Assert.All(aPath, aRecord => Assert.False(new BitPolygon(aRecord).Get(BitPolygon.C_SelectPos))));
			// Clearing the selection must leave the pen-down bit of the same record alone.
			Assert.True(new BitPolygon(cPath[1]).Get(BitPolygon.C_DownPos));
		}

		[Fact]
		public void GetNearLinePicksTheNearestDrawnSegment()
		{
			List<byte[]> cPath = new List<byte[]> { Record(0, 0, false), Record(10, 0, true), Record(10, 10, true), Record(20, 10, false) };

			// The point (9.5, 0.2) lies 0.2 from segment 0, from (0,0) to (10,0), and 0.5 from
			// segment 1, so 0 wins. The point (9.8, 0.5) reverses this: 0.5 from segment 0 and 0.2
			// from segment 1.
			Assert.Equal(0, PositionList.GetNearLine(cPath, 1, new PointF(9.5f, 0.2f)));
			Assert.Equal(1, PositionList.GetNearLine(cPath, 1, new PointF(9.8f, 0.5f)));
			// The point (15, 10.2) lies next to the move toward (20,10). That move is pen-up, so
			// it does not count and the result is -1. The point (5,5) is 5 from every segment, so
			// the call expects -1 for it too.
			Assert.Equal(-1, PositionList.GetNearLine(cPath, 1, new PointF(15f, 10.2f)));
			Assert.Equal(-1, PositionList.GetNearLine(cPath, 1, new PointF(5f, 5f)));
			Assert.Equal(0, PositionList.GetNearLine(cPath, 1, new PointF(5f, 0f)));
		}

		[Fact]
		public void XmlSerializerWritesAndReadsThePaths()
		{
			PositionList cList = new PositionList { List = new List<List<byte[]>> { Square(), Square() } };
			XmlSerializer cSerializer = new XmlSerializer(typeof(PositionList));
			StringWriter cWriter = new StringWriter();
			cSerializer.Serialize(cWriter, cList);

			PositionList cRead = (PositionList)cSerializer.Deserialize(new StringReader(cWriter.ToString()));
			// Assert.Equal compares the nested lists element by element, so every byte of every
			// record must come back unchanged.
			Assert.Equal(cList.List, cRead.List);
		}

		[Fact]
		public void SetPauseAndDelPauseChangeThePauseFlag()
		{
			PositionList cList = new PositionList { List = new List<List<byte[]>> { Square() } };

			cList.SetPause(0, 3);
			Assert.True(Flag(cList.List[0][3], PosEditor.C_Pause));
			cList.DelPause(0, 3);
			Assert.False(Flag(cList.List[0][3], PosEditor.C_Pause));

			cList.SetPause(0, 4);
			// Path 1 and record 9 do not exist. These calls must not throw and must not change the
			// flag set on record 4.
			cList.SetPause(1, 0);
			cList.DelPause(0, 9);
			cList.DelPause(1, 0);
			Assert.True(Flag(cList.List[0][4], PosEditor.C_Pause));
			// With no arguments, DelPause clears the flag in every record.
			cList.DelPause();
			Assert.False(Flag(cList.List[0][4], PosEditor.C_Pause));
		}

		[Fact]
		public void IsClosedNeedsMatchingEndsAndThreePoints()
		{
			List<byte[]> cPath = Square();
			Assert.True(PositionList.IsClosed(cPath));
			cPath.RemoveAt(4);
			Assert.False(PositionList.IsClosed(cPath));
			// Two matching points are not enough: a closed path needs at least three.
			Assert.False(PositionList.IsClosed(new List<byte[]> { Record(1, 1, true), Record(1, 1, true) }));
		}

		[Fact]
		public void StartPointRotatesAClosedPath()
		{
			List<byte[]> cPath = Square();
			StartPoint cStartPoint = new StartPoint();
			Assert.True(cStartPoint.IsCase(cPath));

			// After the call the path starts at index 2, (10,10). It keeps five records, and its
			// first and last points still match, so it stays closed.
			cStartPoint.Set(cPath, 2);

			Position cFirst = CurveTests.Read(cPath[0]);
			Position cLast = CurveTests.Read(cPath[cPath.Count - 1]);
			Assert.Equal(5, cPath.Count);
			Assert.Equal(new PointF(10, 10), cFirst.GetPointF());
			Assert.True(cFirst.CompareXYZA(cLast));
		}

		[Fact]
		public void StartPointRefusesAPathWithTwoDrawnRuns()
		{
			List<byte[]> cPath = Square();
			// Making the third record pen-up splits the outline into two drawn runs, and IsCase
			// then refuses the path.
			cPath[2] = Record(10, 10, false);
			Assert.False(new StartPoint().IsCase(cPath));
		}
	}
}
