using System.Drawing;
using De.Selmerex.Source;

namespace De.Selmerex.Utility.Formulary
{
    public class DistancePointLine
	{
        private double myFang;
        private double myDistance;
        private DistancePointStraightLine myDistancePointStraightLine = new DistancePointStraightLine();
        /// <summary>
        /// With this constructor Fang is 0, so no point counts as near until Fang is set.
        /// </summary>
        public DistancePointLine()
        {}
        /// <summary>
		/// Bestimme ob Punkt auf einer Linie liegt
		/// Innerhalb des Fang(Umgebung) angenommen werden  
		/// </summary>
		/// <param name="aFang"> entscheidet an welcher Stelle(umgebung)die Fangbestimmung erfolgen soll dh wieviel pixel die Maus auseinander liegen soll bis die zum setzen des Objektes freigegeben wird  </param>
		public DistancePointLine(double aFang) 
		{
			myFang = aFang;
		}
		public double Fang 
		{ 
			get { return myFang; } 
			set{ myFang = value; } 
		}
		public double Distance
		{ 
			get { return myDistance; } 
			set{ myDistance=value;  } 
		}
		/// <summary>
		/// Bestimmt ob Pruefpunkt aPoint anhand der zwei gegebenen Punkte bestimmt durch Fang(Umgebung) in der Nähe ist.
		/// Window Koordinaten beachten, aPoint muss Koordinaten im Window haben
		/// </summary>
		/// <param name="aP1">Eine Kante der Linie</param>
		/// <param name="aP2">Ende der Linie</param>
		/// <param name="aPoint">Zu prüfender Punkt</param>
		/// <returns>true wenn aPoint nahe der Linie liegt</returns>
		public bool ISNearLine(PointF aP1, PointF aP2, PointF aPoint) 
		{
			PointF minXY;
			PointF maxXY;
			double distance;

			minXY=MathEx.GetMinXY(aP1,aP2);
			maxXY=MathEx.GetMaxXY(aP1,aP2);
            distance = DistancePointStraightLine.Get(aP1, aP2, aPoint);
			// The distance comes from DistancePointStraightLine.Get. The branches below then test
			// where aPoint lies relative to the bounding box of aP1 and aP2.
			if (distance<myFang) 
			{
				// A hit is accepted when the point lies beyond the box on exactly one axis while
				// its other coordinate stays strictly within the box range. A point anywhere
				// inside the box also counts, borders included.
				if (aPoint.X<minXY.X && aPoint.X<maxXY.X  && aPoint.Y>minXY.Y && aPoint.Y<maxXY.Y) 
				{
					// Distance is updated only on a hit, so a miss keeps the previous value.
					myDistance=distance; 
					return true;
				}
				else if(aPoint.X>minXY.X && aPoint.X>maxXY.X  && aPoint.Y>minXY.Y && aPoint.Y<maxXY.Y) 
				{ 
					myDistance=distance; 
					return true;
				}	
				else if(aPoint.X>minXY.X && aPoint.X<maxXY.X  && aPoint.Y>minXY.Y && aPoint.Y>maxXY.Y) 
				{ 
					myDistance=distance; 
					return true;
				}	
				else if (aPoint.X>minXY.X && aPoint.X<maxXY.X  && aPoint.Y<minXY.Y && aPoint.Y<maxXY.Y)
				{ 
					myDistance=distance; 
					return true;
				}	
				else if (aPoint.X>=minXY.X && aPoint.X<=maxXY.X  && aPoint.Y>=minXY.Y && aPoint.Y<=maxXY.Y)
				{ 
					myDistance=distance; 
					return true; 		}	
			}
			return false;
		}
	}
}
