using System.Collections;
using System.Drawing;
using De.Selmerex.Source;
using De.Selmerex.Utility.Formulary;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class GeometryTests
	{
		private static Position Read(object aRecord)
		{
			Position cPosition = new Position();
			cPosition.Set((byte[])aRecord);
			return cPosition;
		}

		[Fact]
		public void SplitGivesThePointsAlongTheLineAndEndsWithTheLast()
		{
			ArrayList cPoints = new Split().GetSplintered(CurveTests.At(0, 0), CurveTests.At(30, 40), 5);

			Assert.Equal(8, cPoints.Count);
			for (int cIndex = 0; cIndex < 7; cIndex++)
			{
				Assert.Equal(3.75f * (cIndex + 1), Read(cPoints[cIndex]).X.Value, 3);
				Assert.Equal(5f * (cIndex + 1), Read(cPoints[cIndex]).Y.Value, 3);
				Assert.True(Read(cPoints[cIndex]).IsDown());
			}
			Assert.True(Read(cPoints[7]).CompareXYZA(CurveTests.At(30, 40)));
			Assert.Empty(new Split().GetSplintered(CurveTests.At(0, 0), CurveTests.At(3, 4), 5));
		}

		[Fact]
		public void ISNearLineMeasuresTheSegmentItself()
		{
			DistancePointLine cDistancePointLine = new DistancePointLine(1);

			Assert.True(cDistancePointLine.ISNearLine(new PointF(0, 10), new PointF(10, 0), new PointF(2, 8.2f)));
			Assert.Equal(0.1414, cDistancePointLine.Distance, 3);
			Assert.False(cDistancePointLine.ISNearLine(new PointF(0, 10), new PointF(10, 0), new PointF(2, 2)));
			Assert.False(cDistancePointLine.ISNearLine(new PointF(0, 10), new PointF(10, 0), new PointF(12, -2)));
		}
	}
}
