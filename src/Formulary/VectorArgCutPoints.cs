/*
 * Intersects a circle with the segment between two positions. Calculate builds the line a·x + b·y
 * + c = 0 through both positions, checks the centre's distance against the radius, solves for up
 * to two crossing points and keeps those that IsCutPoint places on the segment. The result list is
 * one reused instance, cleared on every call, so a list returned by Calculate or Result changes
 * with the next call.
 */
using System;
using System.Collections;
using De.Selmerex.Source;
using System.Drawing;

namespace De.Selmerex.Utility.Formulary
{


	public class VectorArgCutPoints
	{
		private bool myRange;
		private ArrayList myResult = new ArrayList(2);

		public VectorArgCutPoints()
		{
		}

		public ArrayList Calculate(PointF aArcCentre,float aRadius,Position aFirst,Position aSecond)
		{
			myResult.Clear();
			double a,b,c,d,e,f,g,h,i,j,k,l,m;
			a = aSecond.Y.Value - aFirst.Y.Value;
			b = aFirst.X.Value -  aSecond.X.Value;
			c = aFirst.Y.Value * aSecond.X.Value - aSecond.Y.Value * aFirst.X.Value;
			d = aArcCentre.X * aArcCentre.X + aArcCentre.Y * aArcCentre.Y - aRadius * aRadius;
			e = a * a + b * b;
			//Distance to the arc centre
			f = Math.Abs(a * aArcCentre.X + b * aArcCentre.Y + c)/Math.Sqrt(e);
			myRange = false;
			// Range is true only when the line passes inside the circle by more than 0.0001, so a
			// tangent line yields no points.
			if(f + 0.0001F < aRadius)//Intersection? 
			{
				myRange = true;
				// a is zero for a horizontal segment, so y = -c/b and x is solved from the circle;
				// b is zero for a vertical one, so the roles swap. Otherwise a quadratic in y
				// gives h and i, and x follows from the line.
				if(a == 0)
				{
					h =  i = (-c) / b;
					d = aArcCentre.X * aArcCentre.X + i * i - 2 * i * aArcCentre.Y + aArcCentre.Y * aArcCentre.Y - aRadius * aRadius;
					g = Math.Sqrt(aArcCentre.X * aArcCentre.X - d);
					j = aArcCentre.X + g;
					k = aArcCentre.X - g;

				}
				else if(b == 0)
				{
					k = j = (-c) / a;
					d = aArcCentre.Y * aArcCentre.Y + k * k -2*k* aArcCentre.X + aArcCentre.X * aArcCentre.X - aRadius * aRadius;
					g = Math.Sqrt(aArcCentre.Y *aArcCentre.Y - d);
					h = aArcCentre.Y + g;
					i = aArcCentre.Y - g;
				}
				else
				{
					l = 2.0F*aArcCentre.X*a*b-2.0F*aArcCentre.Y*a*a+2.0*b*c;
					m = c*c+2.0F*aArcCentre.X*a*c+a*a*d;
					g = Math.Sqrt(l*l - 4.0*e*m);
					h = (-l + g) / (2.0 * e);
					i = (-l - g) / (2.0 * e);
					j = (-b * h - c) / a;
					k = (-b * i - c) / a;
				}
				// Points are built as (x, y) = (j, h) and (k, i). Range can be true while the list
				// stays empty when both crossings lie outside the segment.
				if(IsCutPoint(aFirst,aSecond,new PointF((float)j,(float)h)))
				{
					myResult.Add(new PointF((float)j,(float)h));
				}
				if(IsCutPoint(aFirst,aSecond,new PointF((float)k,(float)i)))
				{
					myResult.Add(new PointF((float)k,(float)i));
				}
				
			}
			return myResult;
		}

		public bool Range
		{
			get
			{
				return myRange;
			}
		}

		public bool IsCutPoint(Position aFirstPolygon,Position aSecondPolygon,PointF aCutPoint)
		{
			// A point lies between both ends on an axis when its distances to them add up to no
			// more than their span, compared after rounding to 3 decimals. A point within 0.001 of
			// the first position on both axes is rejected.
			if(Math.Round(Math.Abs(aSecondPolygon.X.Value- aCutPoint.X)
				+Math.Abs(aFirstPolygon.X.Value - aCutPoint.X),3)
				<=Math.Round(Math.Abs(aFirstPolygon.X.Value - aSecondPolygon.X.Value),3))
			{
				if(Math.Round(Math.Abs(aSecondPolygon.Y.Value - aCutPoint.Y)
					+Math.Abs(aFirstPolygon.Y.Value    - aCutPoint.Y),3)
					<=Math.Round(Math.Abs(aFirstPolygon.Y.Value - aSecondPolygon.Y.Value),3))
				{
                    if (Math.Abs(aFirstPolygon.X.Value - aCutPoint.X) < 0.001)//gleiche Werte gibt Fehler beim runden
                        if (Math.Abs(aFirstPolygon.Y.Value - aCutPoint.Y) < 0.001)
                            return false;

					return true;
				}
			}
			return false;	
		}
        public ArrayList Result
        {
            get
            {
                return myResult;
            }
        }
	}
}
