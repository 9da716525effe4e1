/*
 * Finds the point on the line through aFirst and aLast that lies a given distance from aPoint,
 * using Pythagoras to measure how far along the line from aFirst it sits. The result is written
 * into aPoint's X and Y, and aPoint is returned.
 */
namespace De.Selmerex.Utility.Formulary
{
	using System;
	using De.Selmerex.Source;

	public class PointUpLine
	{
		public static De.Selmerex.Source.Position Get(Position aFirst, Position aLast, Position aPoint, double aDistance)
		{
			double Chi2 = (aFirst.X.Value - aPoint.X.Value) * (aFirst.X.Value - aPoint.X.Value) + (aFirst.Y.Value - aPoint.Y.Value) * (aFirst.Y.Value - aPoint.Y.Value);
			// With aDistance as the perpendicular distance, this is the length from aFirst to the
			// foot point along the line; a NaN from a negative root becomes 0, leaving the result
			// at aFirst.
			double xy = Math.Sqrt(Chi2 - aDistance * aDistance);
			if (double.IsNaN(xy)) xy = 0;
			double Distance = Math.Sqrt((aFirst.X.Value - aLast.X.Value) * (aFirst.X.Value - aLast.X.Value) + (aFirst.Y.Value - aLast.Y.Value) * (aFirst.Y.Value - aLast.Y.Value));
			double cos = Math.Abs(aFirst.X.Value - aLast.X.Value) / Distance;
			double arc = Math.Acos(cos);
			// Each of the four sign cases steps xy from aFirst toward aLast, for example aFirst
			// (0,0), aLast (4,4), aPoint (0,2), distance √2 gives (1,1).
			if (aFirst.X > aLast.X && aFirst.Y > aLast.Y)
			{
				aPoint.X = (float)(aFirst.X - xy * Math.Cos(arc));
				aPoint.Y = (float)(aFirst.Y - xy * Math.Sin(arc));
				return aPoint;
			}
			if (aFirst.X < aLast.X && aFirst.Y < aLast.Y)
			{
				aPoint.X = (float)(aFirst.X + xy * Math.Cos(arc));
				aPoint.Y = (float)(aFirst.Y + xy * Math.Sin(arc));
				return aPoint;
			}
			if (aFirst.X < aLast.X && aFirst.Y > aLast.Y)
			{
				aPoint.X = (float)(aFirst.X - xy * Math.Cos(Math.PI - arc));
				aPoint.Y = (float)(aFirst.Y - xy * Math.Sin(Math.PI - arc));
				return aPoint;
			}
			if (aFirst.X > aLast.X && aFirst.Y < aLast.Y)
			{
				aPoint.X = (float)(aFirst.X + xy * Math.Cos(Math.PI - arc));
				aPoint.Y = (float)(aFirst.Y + xy * Math.Sin(Math.PI - arc));
				return aPoint;
			}
			// Lines parallel to an axis fall through: only the coordinate that matches the line is
			// snapped and the other keeps aPoint's value.
			if (aFirst.X == aLast.X)
			{
				aPoint.X = aLast.X;
			}
			if (aFirst.Y == aLast.Y)
			{
				aPoint.Y = aLast.Y;
			}
			return aPoint;
		}
	}
}
