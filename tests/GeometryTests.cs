/*
 * Checks the geometry helpers with cases that can be worked out by hand. These cover dividing a
 * line, distances to a segment or a line, angles, segment crossings, rectangle tests, circles
 * through three points, Bezier division, corner rounding, a circle tangent to a line,
 * segment-circle crossings and turn direction. The expected numbers come from plain geometry, such
 * as 3-4-5 triangles and circles around (1,1) or (2,1).
 */
using System;
using System.Collections;
using System.Drawing;
using De.Selmerex.Source;
using De.Selmerex.Utility.Formulary;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class GeometryTests
	{
		[Fact]
		public void SplitGivesThePointsAlongTheLineAndEndsWithTheLast()
		{
			// The line from (0,0) to (30,40) is 50 long; the test expects seven down points 6.25
			// apart, in steps of (3.75, 5), and the end itself as the eighth.
			ArrayList cPoints = new Split().GetSplintered(CurveTests.At(0, 0), CurveTests.At(30, 40), 5);

			Assert.Equal(8, cPoints.Count);
			for (int cIndex = 0; cIndex < 7; cIndex++)
			{
				Position cPoint = CurveTests.Read((byte[])cPoints[cIndex]);
				Assert.Equal(3.75f * (cIndex + 1), cPoint.X.Value, 3);
				Assert.Equal(5f * (cIndex + 1), cPoint.Y.Value, 3);
				Assert.True(cPoint.IsDown());
			}
			Assert.True(CurveTests.Read((byte[])cPoints[7]).CompareXYZA(CurveTests.At(30, 40)));
			// A line only 5 long, the same as the last argument, gives no points.
			Assert.Empty(new Split().GetSplintered(CurveTests.At(0, 0), CurveTests.At(3, 4), 5));
		}

		[Fact]
		public void ISNearLineMeasuresTheSegmentItself()
		{
			DistancePointLine cDistancePointLine = new DistancePointLine(1);

			// (2, 8.2) lies 0.2/√2 ≈ 0.1414 from the line x + y = 10, which is within 1, and
			// Distance keeps that value.
			Assert.True(cDistancePointLine.ISNearLine(new PointF(0, 10), new PointF(10, 0), new PointF(2, 8.2f)));
			Assert.Equal(0.1414, cDistancePointLine.Distance, 3);
			Assert.False(cDistancePointLine.ISNearLine(new PointF(0, 10), new PointF(10, 0), new PointF(2, 2)));
			// (12,-2) lies on the same line but past the end (10,0), so the segment itself is what
			// counts.
			Assert.False(cDistancePointLine.ISNearLine(new PointF(0, 10), new PointF(10, 0), new PointF(12, -2)));
			cDistancePointLine.Fang = 0.5;
			// With Fang set to 0.5, horizontal and vertical segments and a point at the segment's
			// end all count as near.
			Assert.True(cDistancePointLine.ISNearLine(new PointF(0, 4), new PointF(10, 4), new PointF(5, 4)));
			Assert.True(cDistancePointLine.ISNearLine(new PointF(3, 0), new PointF(3, 8), new PointF(3, 5)));
			Assert.True(cDistancePointLine.ISNearLine(new PointF(1, 1), new PointF(9, 7), new PointF(9, 7)));
		}
	

		[Fact]
		public void MathExMeasuresLengthsAndAngles()
		{
			Assert.Equal(5, MathEx.VectorLength(new PointD(0, 0), new PointD(3, 4)));
			Assert.Equal(5, MathEx.VectorLength(new PointF(1, 1), new PointF(4, 5)));
			Assert.Equal(5, MathEx.VectorLength(0, 0, 3, 4));
			// The offsets (-1,1) and (-1,-1) both give π/4, and two equal points give 0.
			Assert.Equal(Math.PI / 4, MathEx.Angle(new PointF(0, 0), new PointF(-1, 1)), 6);
			Assert.Equal(Math.PI / 4, MathEx.Angle(new PointF3D(), new PointF3D { X = -1, Y = -1 }), 6);
			Assert.Equal(0, MathEx.Angle(new PointF(2, 2), new PointF(2, 2)));
			Assert.Equal(0, MathEx.AngleBetweenPoints(new Point(0, 0), new Point(1, 0)));
			// AngleBetweenPoints works in degrees with Y growing downward: (0,-1) gives 90 and
			// (0,1) gives 270.
			Assert.Equal(90, MathEx.AngleBetweenPoints(new Point(0, 0), new Point(0, -1)), 6);
			Assert.Equal(180, MathEx.AngleBetweenPoints(new Point(0, 0), new Point(-1, 0)), 6);
			Assert.Equal(270, MathEx.AngleBetweenPoints(new Point(0, 0), new Point(0, 1)), 6);
			Assert.Equal(0.5, MathEx.Radian(MathEx.Angle(0.5)), 9);
		}

		[Fact]
		public void MathExFindsMinMaxAndCentres()
		{
			// Max and min are taken per coordinate: (1,5) and (3,2) give (3,5) and (1,2).
			Assert.Equal(new Point(3, 5), MathEx.GetMaxXY(new Point(1, 5), new Point(3, 2)));
			Assert.Equal(new PointF(1, 2), MathEx.GetMinXY(new PointF(1, 5), new PointF(3, 2)));
			PointD cFirst = new PointD(1, 5);
			PointD cMax = MathEx.GetMaxXY(cFirst, new PointD(3, 2));
			PointD cMin = MathEx.GetMinXY(cFirst, new PointD(3, 2));
			Assert.Equal(3, cMax.X);
			Assert.Equal(5, cMax.Y);
			Assert.Equal(2, cMin.Y);
			// Neither PointD call changes cFirst in place, which a class like PointD would allow.
			Assert.Equal(1, cFirst.X);
			Assert.Equal(5, cFirst.Y);
			Assert.Equal(new PointF(2, 2), MathEx.GetCentre(new Rectangle(0, 0, 5, 5)));
			Assert.Equal(new PointF(6, 2), MathEx.GetCentre(new PointF(10, 4), new PointF(2, 0)));
			// 2 of 3 is cut down to 66, 5 of 3 gives 100 rather than 166, and a total of 0 gives
			// 0.
			Assert.Equal(66, MathEx.GetPercent(3, 2));
			Assert.Equal(100, MathEx.GetPercent(3, 5));
			Assert.Equal(0, MathEx.GetPercent(0, 5));
		}

		[Fact]
		public void MathExTestsPointsAgainstASegment()
		{
			PointF cFirst = new PointF(0, 0);
			PointF cSecond = new PointF(10, 10);
			Assert.True(MathEx.PointInVector(cFirst, cSecond, new PointF(5, 5)));
			Assert.False(MathEx.PointInVector(cFirst, cSecond, new PointF(11, 5)));
			// With 0.1 as tolerance, (5,8) lies off the line, and (11,11) lies on it but past the
			// end.
			Assert.True(MathEx.CutPoint(cFirst, cSecond, new PointF(5, 5), 0.1f));
			Assert.False(MathEx.CutPoint(cFirst, cSecond, new PointF(5, 8), 0.1f));
			Assert.False(MathEx.CutPoint(cFirst, cSecond, new PointF(11, 11), 0.1f));
		}

		[Fact]
		public void CutSearchFindsCrossingsAndJoins()
		{
			Cut cCut = new Cut();
			// The diagonals of the 10×10 square cross at (5,5); two collinear segments that share
			// (5,0) give that shared point.
			Assert.True(cCut.Search(new PointF(0, 0), new PointF(10, 10), new PointF(0, 10), new PointF(10, 0)));
			Assert.Equal(new PointF(5, 5), cCut.CutPoint);
			Assert.True(cCut.Search(new PointF(0, 0), new PointF(5, 0), new PointF(5, 0), new PointF(10, 0)));
			Assert.Equal(new PointF(5, 0), cCut.CutPoint);
			// Parallel segments give false, and the segment to (4,4) stops at x + y = 8, short of
			// the other diagonal.
			Assert.False(cCut.Search(new PointF(0, 0), new PointF(10, 0), new PointF(0, 1), new PointF(10, 1)));
			Assert.False(cCut.Search(new PointF(0, 0), new PointF(4, 4), new PointF(0, 10), new PointF(10, 0)));
			// With 0.5 passed to the constructor, the end (4.8,4.8), about 0.28 from the other
			// diagonal, counts as a crossing.
			Assert.True(new Cut(0.5f).Search(new PointF(0, 0), new PointF(4.8f, 4.8f), new PointF(0, 10), new PointF(10, 0)));
		}

		[Fact]
		public void AreaTakesPointsAndCrossingSegments()
		{
			Area cArea = new Area(new RectangleF(0, 0, 10, 10));
			// A segment counts if one end is inside or it passes through the rectangle; (-5,-5) to
			// (-1,20) stays to the left of it.
			Assert.True(cArea.IsInArea(new PointF(5, 5), new PointF(20, 20)));
			Assert.True(cArea.IsInArea(new PointF(-5, 5), new PointF(15, 5)));
			Assert.True(cArea.IsInArea(new PointF(5, -5), new PointF(5, 15)));
			Assert.False(cArea.IsInArea(new PointF(-5, -5), new PointF(-1, 20)));
			cArea.Tolerance = 0.5f;
			Assert.True(cArea.IsInArea(new PointF(-0.3f, 2), new PointF(-5, 8)));
			Assert.True(cArea.IsInAreaSimple(new PointF(1, 1), new PointF(10, 10)));
			// IsInAreaSimple refuses (1,1)-(15,5) even though one end is inside; a segment with
			// both ends inside or on the edge passes.
			Assert.False(cArea.IsInAreaSimple(new PointF(1, 1), new PointF(15, 5)));
		}

		[Fact]
		public void DistancePointStraightLineIsPerpendicular()
		{
			// Measures to the infinite line: (25,3) lies past the segment's end yet gives 3, and
			// (0,2) lies 2/√2 = √2 from y = x.
			Assert.Equal(3, DistancePointStraightLine.Get(new PointF(0, 0), new PointF(10, 0), new PointF(25, 3)), 6);
			Assert.Equal(Math.Sqrt(2), DistancePointStraightLine.Get(new PointF(0, 0), new PointF(1, 1), new PointF(0, 2)), 6);
		}

		[Fact]
		public void RadiusAndCenterPointOfThreePoints()
		{
			Radius cRadius = new Radius();
			// Three points on the unit circle give 1, and (6,1), (1,6) and (-2,-3) all lie 5 from
			// (1,1).
			Assert.Equal(1, cRadius.Get(1, 0, 0, 1, -0.6, -0.8), 6);
			Assert.Equal(5, cRadius.Get(new PointD(6, 1), new PointD(1, 6), new PointD(-2, -3)), 6);
			// Collinear points, such as (2,1), (0,0) and (6,3) on y = x/2, and a repeated point
			// all give 0; (10,1), (2,9) and (-6,1) lie 8 from (2,1).
			Assert.Equal(0, cRadius.Get(0, 0, 1, 0, 2, 0));
			Assert.Equal(8, cRadius.Get(10, 1, 2, 9, -6, 1), 6);
			Assert.Equal(0, cRadius.Get(2, 1, 0, 0, 6, 3));
			Assert.Equal(0, cRadius.Get(3, 4, 3, 4, 7, 1));
			// The angle is taken at the middle point: (1,0) and (0,1) seen from (0,0) are π/2
			// apart, and a repeated point gives 0.
			Assert.Equal(Math.PI / 2, cRadius.GetAngle(1, 0, 0, 0, 0, 1), 6);
			Assert.Equal(0, cRadius.GetAngle(1, 1, 1, 1, 2, 0));

			CenterPoint cCenterPoint = new CenterPoint();
			// (6,1), (1,6) and (-4,1) lie 5 from (1,1), and the reversed order gives the same
			// centre; the last check shows that later calls leave this result unchanged.
			PointD cFirst = cCenterPoint.Get(6, 1, 1, 6, -4, 1);
			Assert.Equal(1, cFirst.X, 6);
			Assert.Equal(1, cFirst.Y, 6);
			PointD cCentre = cCenterPoint.Get(-4, 1, 1, 6, 6, 1);
			Assert.Equal(1, cCentre.X, 6);
			Assert.Equal(1, cCentre.Y, 6);
			cCentre = cCenterPoint.Get(10, 1, 2, 9, 2, -7);
			Assert.Equal(2, cCentre.X, 6);
			Assert.Equal(1, cCentre.Y, 6);
			Assert.Equal(1, cFirst.X, 6);
		}

		[Theory]
		[InlineData(ArcDetail.Low, 5)]
		[InlineData(ArcDetail.Medium, 15)]
		[InlineData(ArcDetail.High, 20)]
		[InlineData(ArcDetail.VeryHigh, 30)]
		public void BezierDividesACurveByItsDetail(ArcDetail aDetail, int aLines)
		{
			Bezier cBezier = new Bezier(ArcDetail.VeryHigh);
			cBezier.ArcSolution = aDetail;
			// Control points (0,0), (0,1), (1,1), (1,0): at t = 0.5 the weights 1/8, 3/8, 3/8, 1/8
			// give x = 0.5 and y = 3/8 + 3/8 = 0.75, the top of the curve.
			PointD[] cPoints = cBezier.Get(new PointD(0, 0), new PointD(0, 1), new PointD(1, 1), new PointD(1, 0));

			// ArcSolution, set after the constructor, decides the count of 5, 15, 20 or 30
			// segments, which gives one point more than that.
			Assert.Equal(aLines + 1, cPoints.Length);
			Assert.Equal(0, cPoints[0].X);
			Assert.Equal(0, cPoints[0].Y);
			Assert.Equal(1, cPoints[aLines].X);
			Assert.Equal(0, cPoints[aLines].Y);
			Assert.All(cPoints, aPoint => Assert.InRange(aPoint.Y, 0, 0.75 + 1e-6));
			if (aLines % 2 == 0)
			{
				Assert.Equal(0.5, cPoints[aLines / 2].X, 5);
				Assert.Equal(0.75, cPoints[aLines / 2].Y, 5);
			}
		}

		[Fact]
		public void VectorAngleTellsTheTurnBySide()
		{
			VectorAngle cVectorAngle = new VectorAngle();
			PointF cCorner = new PointF(10, 0);

			// The left turn of 90° from (0,0) through (10,0) to (10,10) gives 3π/2 or π/2
			// depending on the fifth argument, and RotateAngle follows that argument.
			Assert.Equal(3 * Math.PI / 2, cVectorAngle.Get(new PointF(0, 0), cCorner, cCorner, new PointF(10, 10), true, true), 6);
			Assert.True(cVectorAngle.RotateAngle);
			Assert.Equal(Math.PI / 2, cVectorAngle.Get(new PointF(0, 0), cCorner, cCorner, new PointF(10, 10), false, true), 6);
			Assert.False(cVectorAngle.RotateAngle);
		}

		[Fact]
		public void RoundCornerFitsAnArcOrRefuses()
		{
			RoundCorner cRoundCorner = new RoundCorner();
			RCOutput cArc = cRoundCorner.Create(CurveTests.At(0, 0), CurveTests.At(10, 0), CurveTests.At(10, 10), 1, 10);

			// With arguments 1 and 10, cD = 2·√(1 − cos 45°)/cos 45° ≈ 1.5307, which is both the
			// radius and the distance of each arc end from the corner (10,0).
			double cD = 2 * Math.Sqrt(1 - Math.Cos(Math.PI / 4)) / Math.Cos(Math.PI / 4);
			Assert.Equal(cD, cArc.Radius, 6);
			Assert.Equal(10 - cD, cArc.Point1.X, 4);
			Assert.Equal(0, cArc.Point1.Y, 4);
			Assert.Equal(10, cArc.Point2.X, 4);
			Assert.Equal(cD, cArc.Point2.Y, 4);
			Assert.Equal(10 - cD, cArc.CentreCircle.X, 4);
			Assert.Equal(cD, cArc.CentreCircle.Y, 4);
			Assert.False(cArc.G2);
			Assert.True(cRoundCorner.Create(CurveTests.At(10, 10), CurveTests.At(10, 0), CurveTests.At(0, 0), 1, 10).G2);

			cArc = cRoundCorner.Create(CurveTests.At(0, 0), CurveTests.At(10, 0), CurveTests.At(10, 1), 1, 10);
			// A second leg only 1 long puts the arc end halfway along it, at y = 0.5.
			Assert.Equal(0.5, cArc.Point2.Y, 4);

			// With both legs 0.2 long, both ends again sit halfway, 0.1 from the corner.
			cArc = cRoundCorner.Create(CurveTests.At(0.1f, 0), CurveTests.At(0.3f, 0), CurveTests.At(0.3f, 0.2f), 1, 10);
			Assert.Equal(0.2, cArc.Point1.X, 4);
			Assert.Equal(0.1, cArc.Point2.Y, 4);
			Assert.Equal(0.2, cArc.CentreCircle.X, 4);

			// A straight run and a run that turns back on itself both give null.
			Assert.Null(cRoundCorner.Create(CurveTests.At(0, 0), CurveTests.At(5, 0), CurveTests.At(10, 0), 1, 10));
			Assert.Null(cRoundCorner.Create(CurveTests.At(0, 0), CurveTests.At(10, 0), CurveTests.At(0, 1), 1, 10));
		}

		[Fact]
		public void CurveToTangentPlacesTheCentreOnTheSideOfTheLocation()
		{
			CurveToTangent cCurveToTangent = new CurveToTangent();

			// The circle touches the line at (0,0) and passes through (-3,4): a centre (0,r) with
			// 9 + (4 − r)² = r² gives r = 25/8 = 3.125.
			PointD cCentre = cCurveToTangent.GetCentre(new PointD(0, 0), new PointD(10, 0), new PointD(-3, 4));
			Assert.Equal(0, cCentre.X, 6);
			Assert.Equal(3.125, cCentre.Y, 6);
			Assert.False(cCurveToTangent.Turn);

			cCentre = cCurveToTangent.GetCentre(new PointD(0, 0), new PointD(10, 0), new PointD(3, -4));
			Assert.Equal(-3.125, cCentre.Y, 6);
			Assert.True(cCurveToTangent.Turn);

			// A point on the line itself gives null and sets Turn back to false.
			Assert.Null(cCurveToTangent.GetCentre(new PointD(0, 0), new PointD(10, 0), new PointD(5, 0)));
			Assert.False(cCurveToTangent.Turn);
		}

		[Fact]
		public void VectorArgCutPointsIntersectsSegmentAndCircle()
		{
			VectorArgCutPoints cCutPoints = new VectorArgCutPoints();

			// The line y = 3 meets the radius-5 circle at x = ±4, and the list holds (4,3) before
			// (-4,3); the segment starting at (0,3) then holds only (4,3).
			ArrayList cResult = cCutPoints.Calculate(new PointF(0, 0), 5, CurveTests.At(-10, 3), CurveTests.At(10, 3));
			Assert.Equal(new object[] { new PointF(4, 3), new PointF(-4, 3) }, cResult.ToArray());
			Assert.Single(cCutPoints.Calculate(new PointF(0, 0), 5, CurveTests.At(0, 3), CurveTests.At(10, 3)));
			Assert.True(cCutPoints.Range);

			cResult = cCutPoints.Calculate(new PointF(0, 0), 5, CurveTests.At(-10, -10), CurveTests.At(10, 10));
			Assert.Equal(2, cResult.Count);
			Assert.Equal(5 / Math.Sqrt(2), ((PointF)cResult[0]).X, 4);
			Assert.Equal(5 / Math.Sqrt(2), ((PointF)cResult[0]).Y, 4);

			// y = 6 lies outside the circle, so nothing comes back and Range is false.
			Assert.Empty(cCutPoints.Calculate(new PointF(0, 0), 5, CurveTests.At(-10, 6), CurveTests.At(10, 6)));
			Assert.False(cCutPoints.Range);
		}

		[Fact]
		public void PointUpLineSnapsAPointOntoTheLine()
		{
			Position cFirst = CurveTests.At(0, 0);
			Position cLast = CurveTests.At(10, 10);
			Position cPoint = CurveTests.At(0, 10);
			double cDistance = DistancePointStraightLine.Get(cFirst.GetPointF(), cLast.GetPointF(), cPoint.GetPointF());

			// The foot of the perpendicular from (0,10), which lies √50 from y = x, is (5,5).
			Position cOnLine = PointUpLine.Get(cFirst, cLast, cPoint, cDistance);
			Assert.Equal(5, cOnLine.X.Value, 4);
			Assert.Equal(5, cOnLine.Y.Value, 4);

			// At distance 4, (3,4) lands on (3,0) on the X axis.
			cOnLine = PointUpLine.Get(cFirst, CurveTests.At(10, 0), CurveTests.At(3, 4), 4);
			Assert.Equal(3, cOnLine.X.Value, 4);
			Assert.Equal(0, cOnLine.Y.Value, 4);
		}

		[Fact]
		public void RecognizeDirectionOfRotationGivesOppositeSigns()
		{
			// Repeats the first two points so that each of the triangle's three corners is passed
			// as a triple; with Y up, the triangle runs counter-clockwise.
			Position[] cPath = { CurveTests.At(0, 0), CurveTests.At(10, 2), CurveTests.At(4, 9), CurveTests.At(0, 0), CurveTests.At(10, 2) };
			RecognizeDirectionOfRotation cDirection = new RecognizeDirectionOfRotation();
			for (int cIndex = 0; cIndex + 2 < cPath.Length; cIndex++)
				cDirection.Collect(cPath[cIndex], cPath[cIndex + 1], cPath[cIndex + 2]);
			double cCounterClockwise = cDirection.S;

			Array.Reverse(cPath);
			cDirection.SetBegin();
			for (int cIndex = 0; cIndex + 2 < cPath.Length; cIndex++)
				cDirection.Collect(cPath[cIndex], cPath[cIndex + 1], cPath[cIndex + 2]);

			// The reversed run must give the opposite sign.
			Assert.True(cCounterClockwise < 0);
			Assert.True(cDirection.S > 0);
		}
	}
}
