/*
 * Turns circles and arcs into lists of Position points. CreateCI walks a full circle around a
 * centre, while CreateAA sweeps a given angle around the end point. Both refill myPolygonList
 * through SavePolygon, which stamps the shared myPolygon with the next coordinates, and
 * GetArrayList returns the last list built. The first saved point keeps its state and every later
 * point is marked down.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Source;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Summary description for ArcCircle.
	/// </summary>
	public class ArcCircle
	{
		/// <summary>
		/// Bounds on the number of segments CreateCI uses for a full circle.
		/// </summary>
		private const int 
			C_MAX_VECTOR = 600,
			C_MIN_VECTOR = 20;

		private const int
			C_SolutionCI = 10,
			C_SolutionAA = 10;									// in Grad - Einheit

		private List<Position>
			myPolygonList;

		private Position 
			myPolygon;
		private double 
			myNextX,
			myNextY;
		
		public ArcCircle()
		{
		}

		public double BeginX
		{
			get
			{
				return myNextX;
			}
		}

		public double BeginY
		{
			get   
			{
				return myNextY;
			}
		}

		public void CreateCI(Position  aPolygon,float aCircle)
		{
			double
				Arc = 0;  

			float 
				Circle;

			double
				ArcDelta;

			Circle = Math.Abs(aCircle);
			if(aCircle < 0)
				Arc = Math.PI;

			myPolygon = aPolygon;
			myPolygonList = new List<Position>();
			// About one segment per 10 units of circumference, clamped to 20..600; e.g. radius 100
			// gives 628/10 = 62 segments of 2π/62 radians each.
			long 
				MaxArc = (long)((Circle * Math.PI * 2) / C_SolutionCI);
			
			if(MaxArc > C_MAX_VECTOR)
				MaxArc = C_MAX_VECTOR;

			if(MaxArc < C_MIN_VECTOR)
				MaxArc = C_MIN_VECTOR;
			
			ArcDelta = (Math.PI * 2) / MaxArc;
				
			myPolygon.X = (float)(Circle * Math.Cos(Arc)+ aPolygon.X);
			myPolygon.Y = (float)(Circle * Math.Sin(Arc)+ aPolygon.Y);
			
			// A non-negative radius starts at angle 0 and runs counterclockwise; a negative one
			// starts at π and runs clockwise. The loop body runs MaxArc + 1 times, and one more
			// point is saved after it.
			if(Arc == 0)
			{
				while(MaxArc-- >= 0)
				{
					Arc += ArcDelta;
					myNextX = Circle * Math.Cos(Arc) + aPolygon.X.Value;
					myNextY = Circle * Math.Sin(Arc) + aPolygon.Y.Value;
					SavePolygon();
				}
			}
			else
			{
				while(MaxArc-- >= 0)
				{
					Arc -= ArcDelta;
					myNextX = Circle * Math.Cos(Arc) + aPolygon.X.Value;
					myNextY = Circle * Math.Sin(Arc) + aPolygon.Y.Value;
					SavePolygon();
				}
			}
			SavePolygon();
		}

		public void CreateAA(Position  aPolygon,double aXEnd,double aYEnd,double aArc)
		{
			double
				Angle,
				Radian=1,
				DeltaXPoint,
				DeltaYPoint,
				Distance;


			myPolygon = aPolygon;
			myPolygonList = new List<Position>();

			// The start angle comes from the normalised X offset of aPolygon from the end point,
			// then is moved into the right quadrant by the signs of the offsets.
			DeltaXPoint = Math.Abs(aPolygon.X.Value - aXEnd);
			DeltaYPoint = Math.Abs(aPolygon.Y.Value - aYEnd);
			Distance = Math.Sqrt(DeltaXPoint * DeltaXPoint + DeltaYPoint * DeltaYPoint);

			if(Distance != 0)
				DeltaXPoint = DeltaXPoint / Distance;
			else
				DeltaXPoint = 1;

			if(aPolygon.X >= aXEnd && aPolygon.X != null && aPolygon.Y >= aYEnd && aPolygon.Y != null)//1 square
				Radian = Math.Acos(DeltaXPoint);
			if(aPolygon.X < aXEnd && aPolygon.X != null && aPolygon.Y >= aYEnd && aPolygon.Y != null)//2 square
				Radian = Math.PI - Math.Acos(DeltaXPoint);
			if(aPolygon.X < aXEnd && aPolygon.X != null && aPolygon.Y <= aYEnd && aPolygon.Y != null)//3 square
				Radian = Math.PI + Math.Acos(DeltaXPoint);
			if(aPolygon.X >= aXEnd && aPolygon.X != null && aPolygon.Y < aYEnd && aPolygon.Y != null)//4 square
				Radian = 2 * Math.PI - Math.Acos(DeltaXPoint);
	
			// Angle is in degrees from here on. aArc becomes the absolute end angle and is reached
			// in 10 degree steps, with the last step clamped; e.g. start 0 with aArc 25 saves
			// points at 10, 20 and 25 degrees.
			Angle = 180 / Math.PI * Radian;
			if(aArc > 0)
			{
				aArc = aArc + Angle;
				while(Angle < aArc)
				{
					Angle += C_SolutionAA;
					if(Angle > aArc)
					{
						Angle = aArc;
					}
					Radian = MathEx.Radian(Angle);
					// Points lie on the circle around (aXEnd, aYEnd) whose radius is the start
					// point's distance from it.
					myNextX = Distance * Math.Cos(Radian) + aXEnd;
					myNextY = Distance * Math.Sin(Radian) + aYEnd;
					SavePolygon();
				}
			}
			else
			{
				aArc = aArc + Angle;
				while(Angle > aArc)
				{
					Angle -= C_SolutionAA;
					if(Angle < aArc)
					{
						Angle = aArc;
					}
					Radian = MathEx.Radian(Angle);
					myNextX = Distance * Math.Cos(Radian) + aXEnd;
					myNextY = Distance * Math.Sin(Radian) + aYEnd;
					SavePolygon();
				}
			}
		}
         
		public List<Position> GetArrayList()
		{
			return myPolygonList;
		}

		private void SavePolygon()
		{
			Position
				savePolygon = myPolygon;
			if(myPolygonList.Count > 0)
				savePolygon.SetDown();
			savePolygon.X = (float?)myNextX;
			savePolygon.Y = (float?)myNextY;
			myPolygonList.Add(savePolygon);
		}
		
	}
}
