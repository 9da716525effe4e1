/*
 * Static geometry helpers for distances, angles, per-axis minimum and maximum corners, centres,
 * point-on-segment and box tests, radian-degree conversion and a percentage. None of them keeps
 * state; the only call between them is AngleBetweenPoints using Angle(double) to turn radians into
 * degrees. Overloads repeat one formula for PointD, PointF, Point and raw coordinates, so a change
 * to a formula usually has to be copied to its siblings.
 */
namespace De.Selmerex.Utility.Formulary
{
	using System;
	using System.Drawing;
	using De.Selmerex.Source;

	public class MathEx
	{
		public MathEx()
		{
		}
		
		public const float C_Inc = 25.4F;

		/// <summary>
		/// Euclidean distance between two points, for example (0,0) to (3,4) gives 5.
		/// </summary>
		public static double VectorLength (PointD aFirst, PointD aLast)
		{
			double DeltaX = aLast.X-aFirst.X;
			double DeltaY = aLast.Y-aFirst.Y;
			return (Math.Sqrt(DeltaX*DeltaX+DeltaY*DeltaY));
		}

		/// <summary>
		/// The deltas and their squares are computed in float before Math.Sqrt widens to double, so
		/// this overload carries only float precision.
		/// </summary>
		public static double VectorLength (System.Drawing.PointF aFirst, System.Drawing.PointF aLast)
		{
			float DeltaX = aLast.X-aFirst.X;
			float DeltaY = aLast.Y-aFirst.Y;
			return (Math.Sqrt(DeltaX*DeltaX+DeltaY*DeltaY));  
		}

		public static double VectorLength (System.Drawing.Point aFirst, System.Drawing.Point aLast)
		{
			float DeltaX = aLast.X-aFirst.X;
			float DeltaY = aLast.Y-aFirst.Y;
			return (Math.Sqrt(DeltaX*DeltaX+DeltaY*DeltaY));  
		}

		public static double VectorLength (int aX1, int aY1, int aX2, int aY2)
		{
			// The order of subtraction does not matter because each delta is squared.
			float DeltaX = aX1-aX2;
			float DeltaY = aY1-aY2;
			return (Math.Sqrt(DeltaX*DeltaX+DeltaY*DeltaY));  
		}
		public static double VectorLength (float aX1, float aY1, float aX2, float aY2)
		{
			float DeltaX = aX1-aX2;
			float DeltaY = aY1-aY2;
			return (Math.Sqrt(DeltaX*DeltaX+DeltaY*DeltaY));  
		}
		
		/// <summary>
		/// Only X and Y are read, so the result is the angle of the projection onto the XY plane
		/// and any Z difference is ignored.
		/// </summary>
		public static double Angle (PointF3D aFirst, PointF3D aLast)
		{
			double DeltaX = aLast.X-aFirst.X;
			double DeltaY = aLast.Y-aFirst.Y;
			double DeltaZ = Math.Sqrt(DeltaX * DeltaX + DeltaY * DeltaY);

			if (DeltaZ != 0)
			{
				return Math.Acos(Math.Abs(DeltaX) / DeltaZ);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns radians between the segment and the X axis, folded into 0 to π/2 by Math.Abs, so
		/// direction is lost: (0,0) to (-1,1) and (0,0) to (1,-1) both give π/4. A zero-length
		/// segment returns 0 instead of dividing by zero.
		/// </summary>
		public static double Angle (PointF aFirst, PointF aLast)
		{
			float DeltaX = aLast.X-aFirst.X;
			float DeltaY = aLast.Y-aFirst.Y;
			double DeltaZ = Math.Sqrt(DeltaX*DeltaX+DeltaY*DeltaY);
			
			if (DeltaZ != 0)
			{
				return (Math.Acos(Math.Abs(DeltaX)/DeltaZ));
			}
			else
			{
				return 0;
			}
		}
		public static double Angle (float aFirstX, float aFirstY, float aLastX, float aLastY)
		{
			float DeltaX = aLastX-aFirstX;
			float DeltaY = aLastY-aFirstY;
			double DeltaZ = Math.Sqrt(DeltaX*DeltaX+DeltaY*DeltaY);
			
			if (DeltaZ != 0)
			{
				return (Math.Acos(Math.Abs(DeltaX)/DeltaZ));     
			}
			else
			{
				return 0;
			}
		}
		public static double Angle (Point aFirst, Point aLast)
		{
			float DeltaX = aLast.X-aFirst.X;
			float DeltaY = aLast.Y-aFirst.Y;
			double DeltaZ = Math.Sqrt(DeltaX*DeltaX+DeltaY*DeltaY);
			
			if (DeltaZ != 0)
			{
				return (Math.Acos(Math.Abs(DeltaX)/DeltaZ));     
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns degrees from 0 up to 360: Math.Acos yields 0 to 180, and when aNext has the
		/// larger Y the value is mirrored to 360 minus it. For aHorizontal (0,0) and aNext (0,5),
		/// acos(0) is 90, mirrored to 270; for aNext (1,0) the result is 0.
		/// </summary>
		public static double AngleBetweenPoints (System.Drawing.Point aHorizontal, System.Drawing.Point aNext)
		{
			int DeltaX = aNext.X-aHorizontal.X;
			int DeltaY = aNext.Y-aHorizontal.Y; 
			double Strecke = Math.Sqrt(DeltaX * DeltaX + DeltaY * DeltaY);
			double Alpha =0;
			if (Strecke != 0)
			{
				Alpha = Angle(Math.Acos(DeltaX / Strecke));
			} 
			if (aHorizontal.Y < aNext.Y)
			{
				Alpha = 360 - Alpha;
			}
			return Alpha;
		}

		/// <summary>
		/// Builds the corner from the larger X and the larger Y separately, so (1,5) and (3,2) give
		/// (3,5), a point that may match neither input.
		/// </summary>
		public static System.Drawing.Point GetMaxXY(System.Drawing.Point aFirst, System.Drawing.Point aLast)
		{
			System.Drawing.Point ReturnPoint = aFirst;
			if (ReturnPoint.X < aLast.X)
			{
				ReturnPoint.X = aLast.X;
			}
			if (ReturnPoint.Y < aLast.Y)
			{
				ReturnPoint.Y = aLast.Y;
			}
			return ReturnPoint;
		}
			
		public static System.Drawing.PointF GetMaxXY(System.Drawing.PointF aFirst, System.Drawing.PointF aLast)
		{
			System.Drawing.PointF ReturnPoint = aFirst;
			if (ReturnPoint.X < aLast.X)
			{
				ReturnPoint.X = aLast.X;
			}
			if (ReturnPoint.Y < aLast.Y)
			{
				ReturnPoint.Y = aLast.Y;
			}
			return ReturnPoint;
		}

		public static De.Selmerex.Source.PointD GetMaxXY (double aX1, double aY1, double aX2, double aY2)
		{
			De.Selmerex.Source.PointD ReturnPoint = new PointD (aX1, aY1);
			if (aX1 < aX2)
			{
				ReturnPoint.X = aX2;
			}
			if (aY1 < aY2)
			{
				ReturnPoint.Y = aY2;
			}
			return ReturnPoint;
		}
	
		public static De.Selmerex.Source.PointD GetMaxXY (De.Selmerex.Source.PointD aFirst, De.Selmerex.Source.PointD aLast)
		{
			// Cloning keeps aFirst unchanged when X or Y is overwritten below.
			De.Selmerex.Source.PointD ReturnPoint = (De.Selmerex.Source.PointD) aFirst.Clone();
			if (ReturnPoint.X < aLast.X)
			{
				ReturnPoint.X = aLast.X;
			}
			if (ReturnPoint.Y < aLast.Y)
			{
				ReturnPoint.Y = aLast.Y;
			}
			return ReturnPoint;
		}

		/// <summary>
		/// Returns radius times π, half the circumference of a circle with that radius; radius 2
		/// gives about 6.283.
		/// </summary>
		public static double GetExtent (float aRadius)
		{
			return aRadius * Math.PI;
		}

		public static De.Selmerex.Source.PointD GetMinXY (double aX1, double aY1, double aX2, double aY2)
		{
			PointD ReturnPoint = new PointD (aX1, aY1);
			if (aX1 > aX2)
			{
				ReturnPoint.X = aX2;
			}
			if (aY1 > aY2)
			{
				ReturnPoint.Y = aY2;
			}
			return ReturnPoint;
		}
		
		public static De.Selmerex.Source.PointD GetMinXY (De.Selmerex.Source.PointD aFirst, De.Selmerex.Source.PointD aLast)
		{
			De.Selmerex.Source.PointD ReturnPoint = (De.Selmerex.Source.PointD) aFirst.Clone();
			if (ReturnPoint.X > aLast.X)
			{
				ReturnPoint.X = aLast.X;
			}
			if (ReturnPoint.Y > aLast.Y)
			{
				ReturnPoint.Y = aLast.Y;
			}
			return ReturnPoint;
		}

		public static System.Drawing.PointF GetMinXY(System.Drawing.PointF aFirst, System.Drawing.PointF aLast)
		{
			System.Drawing.PointF ReturnPoint = aFirst;
			if (ReturnPoint.X > aLast.X)
			{
				ReturnPoint.X = aLast.X;
			}
			if (ReturnPoint.Y > aLast.Y)
			{
				ReturnPoint.Y = aLast.Y;
			}
			return ReturnPoint;
		}
		
		/// <summary>
		/// Width and height of the box spanned by the two points, always non-negative.
		/// </summary>
		public static System.Drawing.PointF GetSize(System.Drawing.PointF aFirst, System.Drawing.PointF aLast)
		{
			return new PointF(Math.Abs(aFirst.X - aLast.X), Math.Abs(aFirst.Y - aLast.Y));
		}
		/// <summary>
		/// determines if the point lies on the vector
		/// </summary>
		/// <param name="aFirst">the first one</param>
		/// <param name="aSecond">the second one</param>
		/// <param name="aPoint">the point</param>
		/// <returns>bool</returns>
		public static bool PointInVector(System.Drawing.PointF aFirst, System.Drawing.PointF aSecond, System.Drawing.PointF aPoint)
		{
			// On each axis |a-p|+|b-p| equals |a-b| only when p lies between a and b, so the check
			// is on the box spanned by both ends, not on the line between them: a(0,0), b(4,2),
			// p(1,2) returns true. Rounding to four decimals absorbs float error.
			if (Math.Round(Math.Abs(aFirst.X - aPoint.X)+ Math.Abs(aSecond.X - aPoint.X), 4) == Math.Round(Math.Abs(aFirst.X - aSecond.X),4) && Math.Round(Math.Abs(aFirst.Y - aPoint.Y)+Math.Abs(aSecond.Y - aPoint.Y), 4) == Math.Round(Math.Abs(aFirst.Y - aSecond.Y),4))
			{
				return true;
			}
			return false;
		}

		public static bool CutPoint(System.Drawing.PointF aFirst, System.Drawing.PointF aSecond, System.Drawing.PointF aPoint, float aTolerance)
		{
			// Cross product of (aSecond-aFirst) and (aPoint-aFirst), equal to the point's
			// perpendicular distance from the line times the segment length.
			float TestGrade = (aSecond.Y - aFirst.Y) * (aPoint.X - aFirst.X) - (aSecond.X - aFirst.X)*(aPoint.Y - aFirst.Y);
			if (aSecond.Y - aFirst.Y != 0)
			{
				if (aFirst.Y < aSecond.Y)
				{
					if (aPoint.Y < aFirst.Y || aPoint.Y > aSecond.Y)
					{
						return false;
					}
				}
				else
				{
					if (aPoint.Y < aSecond.Y || aPoint.Y > aFirst.Y)
					{
						return false;
					}
				}
			}
			if (aSecond.X - aFirst.X != 0)
			{
				if (aFirst.X < aSecond.X)
				{
					if (aPoint.X < aFirst.X || aPoint.X > aSecond.X)
					{
						return false;
					}
				}
				else
				{
					if (aPoint.X < aSecond.X || aPoint.X > aFirst.X)
					{
						return false;
					}
				}
			}
			// Expands to aTolerance*(|dx|+|dy|), so a point passes when its distance from the line
			// is within about aTolerance to aTolerance*√2. For a(0,0), b(10,0), p(5,0.5),
			// tolerance 1: |TestGrade| is 5, Size is 10, giving true. A zero-length segment skips
			// both range checks and gives 0 ≤ 0, so any point passes.
			float Size = Math.Abs(aSecond.Y - aFirst.Y) * (Math.Abs(aSecond.X - aFirst.X)/2 + aTolerance) - Math.Abs(aSecond.X - aFirst.X) * (Math.Abs(aSecond.Y - aFirst.Y)/2 - aTolerance);
			if (Math.Abs(TestGrade) <= Size)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Inclusive box test that expects aMin to hold the smaller X and Y.
		/// </summary>
		public static bool IsInArea(System.Drawing.PointF aPoint, De.Selmerex.Source.PointD aMin, De.Selmerex.Source.PointD aMax)
		{
			if (aPoint.X >= aMin.X && aPoint.X <= aMax.X && aPoint.Y >= aMin.Y && aPoint.Y <= aMax.Y)
				return true;
			else
				return false;
		}
		
		public static System.Drawing.Point GetMinXY(System.Drawing.Point aFirst, System.Drawing.Point aLast)
		{
			System.Drawing.Point ReturnPoint = aFirst;
			if (ReturnPoint.X > aLast.X)
			{
				ReturnPoint.X = aLast.X;
			}
			if (ReturnPoint.Y > aLast.Y)
			{
				ReturnPoint.Y = aLast.Y;
			}
			return ReturnPoint;
		}

		public static System.Drawing.PointF GetCentre(System.Drawing.Rectangle aRectangle)
		{
			// Width and Height divide as integers before the PointF is built, so
			// Rectangle(0,0,5,5) gives (2,2), not (2.5,2.5).
			return new PointF(aRectangle.X + aRectangle.Width / 2, aRectangle.Y + aRectangle.Height / 2);
		}

		/// <summary>
		/// Takes the maximum corner first; the midpoint is the same if max and min are swapped.
		/// </summary>
		public static De.Selmerex.Source.PointD GetCentre(double aMaxX, double aMaxY, double aMinX, double aMinY)
		{
			return new PointD(aMinX + (aMaxX - aMinX)/2, aMinY + (aMaxY - aMinY) / 2);
		}

		public static System.Drawing.PointF GetCentre(float aMaxX, float aMaxY, float aMinX, float aMinY)
		{
			return new PointF(aMinX + (aMaxX - aMinX)/2, aMinY + (aMaxY - aMinY) / 2);
		}
	
		public static System.Drawing.PointF GetCentre(Point aMax, Point aMin)
		{
			// Integer division again truncates, so (5,5) and (0,0) give (2,2).
			return new PointF(aMin.X + (aMax.X - aMin.X)/2, aMin.Y + (aMax.Y - aMin.Y) / 2);
		}

		public static De.Selmerex.Source.PointD GetCentre(De.Selmerex.Source.PointD aMax, De.Selmerex.Source.PointD aMin)
		{
			return new PointD(aMin.X + (aMax.X - aMin.X)/2, aMin.Y + (aMax.Y - aMin.Y) / 2);
		}
	
		public static System.Drawing.PointF GetCentre(System.Drawing.PointF aMax, System.Drawing.PointF aMin)
		{
			return new PointF(aMin.X + (aMax.X - aMin.X)/2, aMin.Y + (aMax.Y - aMin.Y) / 2);
		}

		/// <summary>
		/// Converts radians to degrees; π gives 180.
		/// </summary>
		public static double Angle (double aRadian)
		{
			return aRadian * 180 / Math.PI;
		}
	
		public static double Radian (double aAngle)
		{
			return aAngle * Math.PI / 180.0;
		}
		
		/// <summary>
		/// Truncates toward zero and caps at 100, for example 1 of 3 gives 33; a maximum of 0
		/// returns 0 rather than dividing by zero.
		/// </summary>
		public static int GetPercent(double aMaxNumber, double aCurrent)
		{
			if (aMaxNumber == 0) return 0;
			if (aCurrent >= aMaxNumber) return 100;
			return (int)(aCurrent * 100 / aMaxNumber);
		}
	}
}
