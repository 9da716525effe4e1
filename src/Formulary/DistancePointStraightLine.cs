/*
 * Computes the perpendicular distance of a point from the infinite line through two points, using
 * the line form a·x + b·y + c = 0. Equal points divide by zero.
 */
using System;
using System.Drawing;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Zusammenfassung für DistancePointStraightLine.
	/// </summary>
	public class DistancePointStraightLine
	{
		public DistancePointStraightLine()
		{
		}

		public static double Get(PointF aP1,PointF aP2,PointF aPoint)
		{
			double 
				a = aP2.Y - aP1.Y,
				b = aP1.X - aP2.X,
				c = aP2.X * aP1.Y - aP1.X * aP2.Y;
			return Math.Abs(a * aPoint.X + b * aPoint.Y + c) / Math.Sqrt(Math.Pow(a,2) + Math.Pow(b,2));
		}

	}
}
