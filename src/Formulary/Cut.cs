/*
 * Tests whether two segments, each given by two PointF ends, cross within a tolerance, and keeps
 * the crossing point for CutPoint. Search first rejects pairs whose X or Y extents lie clearly
 * apart. It then intersects the two lines and checks that point against both segments' ranges,
 * each widened by the tolerance.
 */
using System.Drawing;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Zusammenfassung für Cut.
	/// </summary>
	public class Cut
	{
		private float myTolerance;
		/// <summary>
		/// Kept between calls: a false result can leave an earlier point or a line intersection
		/// outside the segments here, so read CutPoint only after a true result.
		/// </summary>
		private PointF myCutPoint = new PointF(0, 0);
		
		public Cut()
		{
		}

		public Cut(float aTolerance)
		{
			myTolerance = aTolerance;
		}


		public PointF CutPoint {get { return myCutPoint;}}
		public float Tolerance
		{
			get { return myTolerance; }
			set { myTolerance = value; }
		}
		public bool Search(PointF aFirst1, PointF aSecond1, PointF aFirst2, PointF aSecond2)
		{
			// The tolerance is applied to both sides, so segments are rejected only when they are
			// more than twice the tolerance apart on X or on Y.
			if ( 
				((aFirst1.X + myTolerance) < (aFirst2.X - myTolerance) && (aFirst1.X + myTolerance) < (aSecond2.X - myTolerance) 
				&& (aSecond1.X + myTolerance) < (aFirst2.X - myTolerance) && (aSecond1.X + myTolerance) < (aSecond2.X - myTolerance))
				|| ((aFirst1.X - myTolerance) > ( aFirst2.X + myTolerance) && (aFirst1.X - myTolerance) > (aSecond2.X + myTolerance) 
				&& (aSecond1.X - myTolerance) > (aFirst2.X + myTolerance) && (aSecond1.X - myTolerance) > (aSecond2.X + myTolerance))
				|| (
				((aFirst1.Y + myTolerance) < (aFirst2.Y - myTolerance) && (aFirst1.Y + myTolerance) < (aSecond2.Y - myTolerance) 
				&& (aSecond1.Y + myTolerance) < (aFirst2.Y - myTolerance) && (aSecond1.Y + myTolerance) < (aSecond2.Y - myTolerance))
				|| ((aFirst1.Y - myTolerance) > ( aFirst2.Y + myTolerance) && (aFirst1.Y - myTolerance) > (aSecond2.Y + myTolerance) 
				&& (aSecond1.Y - myTolerance) > (aFirst2.Y + myTolerance) && (aSecond1.Y - myTolerance) > (aSecond2.Y + myTolerance)))
				)
				return false;


			double D;

			double X21 = aSecond1.X - aFirst1.X;

			double Y21 = aSecond1.Y - aFirst1.Y;
			double X43 = aSecond2.X - aFirst2.X;
			double Y43 = aSecond2.Y - aFirst2.Y;
			double X13 = aFirst2.X - aFirst1.X;
			double Y13 = aFirst2.Y - aFirst1.Y;
			double x;
			// D is the cross product of the two directions, and x = Dx/D is the position along
			// segment 1, with 0 at aFirst1 and 1 at aSecond1. Example: (0,0)–(2,2) and (0,2)–(2,0)
			// give D = −8, Dx = −4, x = 0.5 and the point (1,1).
			D = X21 * Y43 - Y21 * X43;
			double Dx = X13 * Y43 - Y13 * X43;
			if (D != 0)
			{
				x = Dx/D;
			}
			else
			{
				// Parallel or zero-length segments count only if aSecond2 meets aFirst1 or aFirst2
				// meets aSecond1. Overlapping collinear segments return false.
				if (aSecond2.X == aFirst1.X && aSecond2.Y == aFirst1.Y)
				{
					myCutPoint.X = aFirst1.X;
					myCutPoint.Y = aFirst1.Y;
					return true;
				}
				if (aFirst2.X == aSecond1.X && aFirst2.Y == aSecond1.Y)
				{
					myCutPoint.X = aSecond1.X;
					myCutPoint.Y = aSecond1.Y;
					return true;
				}
				return false;
			}

			myCutPoint = new PointF((float) (aFirst1.X + x * X21), (float) (aFirst1.Y + x * Y21));
			if (aFirst1.Y > aSecond1.Y)
			{
				if (aFirst1.Y < myCutPoint.Y - myTolerance || aSecond1.Y > myCutPoint.Y + myTolerance)
					return false;
			}
			else
			{
				if (aFirst1.Y > myCutPoint.Y +myTolerance || aSecond1.Y < myCutPoint.Y - myTolerance)
					return false;
			}
			if (aFirst2.Y > aSecond2.Y)
			{
				if (aFirst2.Y < myCutPoint.Y - myTolerance || aSecond2.Y > myCutPoint.Y + myTolerance)
					return false;
			}
			else
			{
				if (aFirst2.Y > myCutPoint.Y +myTolerance || aSecond2.Y < myCutPoint.Y - myTolerance)
					return false;
			}
			if (aFirst1.X > aSecond1.X)
			{
				if (aFirst1.X < myCutPoint.X - myTolerance || aSecond1.X > myCutPoint.X + myTolerance)
					return false;
			}
			else
			{
				if (aFirst1.X > myCutPoint.X +myTolerance || aSecond1.X < myCutPoint.X - myTolerance)
					return false;
			}
			if (aFirst2.X > aSecond2.X)
			{
				if (aFirst2.X < myCutPoint.X - myTolerance || aSecond2.X > myCutPoint.X + myTolerance)
					return false;
			}
			else
			{
				if (aFirst2.X > myCutPoint.X +myTolerance || aSecond2.X < myCutPoint.X - myTolerance)
					return false;
			}
				return true;
		}
	}
}
