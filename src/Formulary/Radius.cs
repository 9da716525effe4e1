using System;
using De.Selmerex.Source;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Zusammenfassung für Radius.
	/// </summary>
	public class Radius
	{
		PointD myDelta1;
		PointD myDelta2;
		double myWParam1;
		double myWParam2;
		
		public Radius()
		{
		}


		/// <summary>
		/// Returns the radius of the circle through the three points, with P2 as the corner, or 0
		/// when they are collinear or a point repeats. For example, (1,0), (0,1), (−1,0) gives
		/// radius 1.
		/// </summary>
		public double Get(double aX1, double aY1, double aX2, double aY2, double aX3, double aY3)
		{
			double cRadius = 0;
			CreateDelta(aX1, aY1, aX2, aY2, aX3, aY3);
			CreateParam();
			double cK = CreateK();

			// cK is the cosine of the angle at P2. Rounding excludes nearly straight lines (cK ≈
			// −1) and collinear or repeated points with P2 at an end (cK ≈ 1).
			if (Math.Round(cK, 6) > -1 && Math.Round(cK, 6) < 1)
			{
				// Law of cosines: cC is the length P1–P3.
				double cC = Math.Sqrt(myWParam1*myWParam1 + myWParam2*myWParam2 - 2.0*myWParam1*myWParam2*cK);
				double cP = (myWParam2*myWParam2 - myWParam1*myWParam1 + cC*cC)/ (2.0*cC);
				double cH = Math.Sqrt(myWParam2*myWParam2 - cP*cP);
				// Circumradius R = a·b/(2h), with h = cH the height from P2 onto line P1P3.
				cRadius = (myWParam2*myWParam1)/(2.0*cH);
			}
			return cRadius;
		}


		/// <summary>
		/// Angle at P2 in radians, 0..π. A repeated point gives cK = 1, so the angle is 0.
		/// </summary>
		public double GetAngle(double aX1, double aY1, double aX2, double aY2, double aX3, double aY3)
		{
			CreateDelta(aX1, aY1, aX2, aY2, aX3, aY3);
			CreateParam();
			double cK = CreateK();
			return Math.Acos(cK);
		}


		public double Get(PointD aP1, PointD aP2, PointD aP3)
		{
			return Get(aP1.X, aP1.Y, aP2.X, aP2.Y, aP3.X, aP3.Y);
		}


		public double GetAngle(PointD aP1, PointD aP2, PointD aP3)
		{
			return GetAngle(aP1.X, aP1.Y, aP2.X, aP2.Y, aP3.X, aP3.Y);
		}

		
		/// <summary>
		/// Delta = Differenz
		/// </summary>
		private void CreateDelta(double aX1, double aY1, double aX2, double aY2, double aX3, double aY3)
		{
			myDelta1 = new PointD(aX1 - aX2, aY1 - aY2);
			myDelta2 = new PointD(aX3 - aX2, aY3 - aY2);
		}
		
		private void CreateParam()
		{
			myWParam1 = Math.Sqrt(myDelta1.X * myDelta1.X + myDelta1.Y * myDelta1.Y);
			myWParam2 = Math.Sqrt(myDelta2.X * myDelta2.X + myDelta2.Y * myDelta2.Y);
		}

		
		/// <summary>
		/// Returns the cosine of the angle between the two deltas. It is 1 when either has length
		/// zero, and is clamped to −1..1 so Acos never gets a value outside its domain.
		/// </summary>
		private double CreateK()
		{
			double cK = 1;
			if (myWParam2 != 0 && myWParam1 != 0)
			{
				cK = myDelta1.X*myDelta2.X+myDelta1.Y*myDelta2.Y;
				cK /= (myWParam2 * myWParam1);
				if (cK < -1)
					cK = -1;
				else if (cK > 1)
					cK = 1;
			}
			return cK;
		}
	}
																				
}
