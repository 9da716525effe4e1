/*
 * Checks the curve builders on position records: Spline through given points, ArcCircle for a full
 * circle and for an arc, and the two offset sides of MillTrack. At sets Z and A to 0 so that no
 * coordinate becomes NaN in a record, and Read turns a record back into a Position for the checks.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Source;
using De.Selmerex.Utility.Formulary;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class CurveTests
	{
		internal static Position At(float aX, float aY)
		{
			return new Position { X = aX, Y = aY, Z = 0, A = 0 };
		}

		internal static Position Read(byte[] aRecord)
		{
			Position cPosition = new Position();
			cPosition.Set(aRecord);
			return cPosition;
		}

		private static double Distance(Position aPosition, double aX, double aY)
		{
			// Uses Value, so a record with a missing X or Y makes the test throw instead of
			// measuring.
			return Math.Sqrt((aPosition.X.Value - aX) * (aPosition.X.Value - aX) + (aPosition.Y.Value - aY) * (aPosition.Y.Value - aY));
		}

		[Fact]
		public void SplineRunsSmoothlyFromFirstToLastRecord()
		{
			List<byte[]> cInput = new List<byte[]> { At(1, 1).ToByteArray(), At(10, 20).ToByteArray(), At(20, 20).ToByteArray(), At(30, 1).ToByteArray() };

			List<byte[]> cOutput = new Spline().Create(cInput);

			Assert.True(cOutput.Count > 100);
			Position cFirst = Read(cOutput[0]);
			Position cLast = Read(cOutput[cOutput.Count - 1]);
			Assert.True(Distance(cFirst, 1, 1) < 0.01);
			Assert.True(Distance(cLast, 30, 1) < 0.01);
			Position cPrevious = cFirst;
			foreach (byte[] cRecord in cOutput)
			{
				Position cPosition = Read(cRecord);
				// No point may rise above 20 or dip below 1, the highest and lowest input Y. X may
				// never step back, and consecutive points must stay under 1 apart.
				Assert.InRange(cPosition.Y.Value, 1f, 20f);
				Assert.True(cPosition.X >= cPrevious.X);
				Assert.True(Distance(cPosition, cPrevious.X.Value, cPrevious.Y.Value) < 1);
				cPrevious = cPosition;
			}

			// Two records alone give a run from the first X to the last.
			cOutput = new Spline().Create(new List<byte[]> { At(1, 1).ToByteArray(), At(30, 1).ToByteArray() });
			Assert.Equal(1, Read(cOutput[0]).X);
			Assert.Equal(30, Read(cOutput[cOutput.Count - 1]).X);
		}

		[Fact]
		public void ArcCircleCreateCIBuildsACircle()
		{
			ArcCircle cArcCircle = new ArcCircle();
			cArcCircle.CreateCI(At(5, 5), 10);

			List<Position> cCircle = cArcCircle.GetArrayList();
			// For radius 10 around (5,5) the test expects 22 positions, each within 0.001 of the
			// circle; the first is up and the other 21 are down.
			Assert.Equal(22, cCircle.Count);
			Assert.All(cCircle, aPosition => Assert.True(Math.Abs(Distance(aPosition, 5, 5) - 10) < 0.001));
			Assert.False(cCircle[0].IsDown());
			Assert.All(cCircle.GetRange(1, 21), aPosition => Assert.True(aPosition.IsDown()));
		}

		[Fact]
		public void ArcCircleCreateAABuildsAnArcBothWays()
		{
			ArcCircle cArcCircle = new ArcCircle();
			cArcCircle.CreateAA(At(10, 0), 0, 0, 90);
			List<Position> cArc = cArcCircle.GetArrayList();
			// A 90° arc from (10,0) gives nine positions: the first is already 10° (π/18) along
			// and the last is at (0,10), so the start itself is not among them.
			Assert.Equal(9, cArc.Count);
			Assert.True(Distance(cArc[8], 0, 10) < 0.001);
			Assert.True(Distance(cArc[0], 10 * Math.Cos(Math.PI / 18), 10 * Math.Sin(Math.PI / 18)) < 0.001);

			cArcCircle.CreateAA(At(10, 0), 0, 0, -45);
			cArc = cArcCircle.GetArrayList();
			// A negative angle runs the other way: −45° gives five positions, ending below the X
			// axis.
			Assert.Equal(5, cArc.Count);
			Assert.True(Distance(cArc[4], 10 * Math.Cos(Math.PI / 4), -10 * Math.Sin(Math.PI / 4)) < 0.001);
		}

		[Fact]
		public void MillTrackCreateOffsetsBothSides()
		{
			MillTrack cMillTrack = new MillTrack();
			cMillTrack.Create(At(0, 0), At(10, 0), 1);

			// On the line from (0,0) to (10,0) with width 1, the L side runs at y = 1 and the R
			// side at y = −1.
			Assert.Equal(0, cMillTrack.FirstL.X, 4);
			Assert.Equal(1, cMillTrack.FirstL.Y, 4);
			Assert.Equal(10, cMillTrack.LastL.X, 4);
			Assert.Equal(1, cMillTrack.LastL.Y, 4);
			Assert.Equal(-1, cMillTrack.FirstR.Y, 4);
			Assert.Equal(-1, cMillTrack.LastR.Y, 4);
		}
	}
}
