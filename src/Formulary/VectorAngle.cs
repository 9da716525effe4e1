/*
 * Computes the angle between two line segments and decides whether the reflex angle applies. Get
 * first takes the plain angle from the dot product. It then rebuilds both direction vectors and,
 * based on their sign quadrants, their angles to the X axis and the aRight flag, may return 2π
 * minus that angle. RotateAngle reports which of the two results the last call returned.
 */
using System;
using System.Drawing;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// berechnet Winkel zwischen Vector 1(Pt1 und Pt2) und Vector 2(Pt3 und Pt4)
	/// Nach Vektorrechnung
	/// </summary>
	public class VectorAngle
	{
		private bool myRotateAngle;
		public  VectorAngle()
		{
		}
		public double Get(PointF aFirst1,PointF aLast1,PointF aFirst2,PointF aLast2,bool aRight,bool aIndexDiv) 
		{
			// Vector 1 points from Last1 back to First1, and vector 2 points from First2 to Last2.
			// A zero-length segment makes noemer 0, so dist and the result become NaN, which the
			// clamps below do not catch.
			float X1D = aFirst1.X - aLast1.X;
			float Y1D = aFirst1.Y - aLast1.Y;
			float X2D = aLast2.X - aFirst2.X;
			float Y2D = aLast2.Y - aFirst2.Y;
			double dist;
			double noemer;
			double winkel1;

			dist = X1D*X2D + Y1D*Y2D;
			noemer = Math.Sqrt(X1D*X1D + Y1D*Y1D);
			noemer = noemer * Math.Sqrt(X2D*X2D+Y2D*Y2D);
			dist = dist / noemer;
			
			//if rounding error
			if(dist<-1) {
				dist=-1;
			}
			if(dist>1) {
				dist=1;
			}
			winkel1=Math.Acos(dist);
			// Both vectors are rebuilt to point toward their segment's first point. Unless segment
			// 2 starts where segment 1 ends, or aIndexDiv is set, the two vectors also swap roles.
			if( aFirst2.X==aLast1.X && aFirst2.Y==aLast1.Y || aIndexDiv ) {
				X1D = aFirst1.X - aLast1.X;
				Y1D = aFirst1.Y - aLast1.Y;
				X2D = aFirst2.X - aLast2.X;
				Y2D = aFirst2.Y - aLast2.Y;
			}else{
				X2D = aFirst1.X - aLast1.X;
				Y2D = aFirst1.Y - aLast1.Y;
				X1D = aFirst2.X - aLast2.X;
				Y1D = aFirst2.Y - aLast2.Y;
			}			
			noemer = Math.Sqrt(X1D*X1D+Y1D*Y1D);
			// w1b and w2b are each vector's angle to the X axis, folded into 0..π/2 by Abs.
			double w1b = Math.Acos(Math.Abs(X1D/noemer));
			noemer = Math.Sqrt(X2D*X2D+Y2D*Y2D);
			double w2b = Math.Acos(Math.Abs(X2D/noemer));

			// Example: First1 (0,0), Last1 (1,0), First2 (1,0) and Last2 (1,1) give winkel1 = π/2,
			// vectors (−1,0) and (0,−1), and w1b 0 < w2b π/2. With aRight true the second test
			// matches and returns 3π/2. With aRight false no test matches, and π/2 is returned.
			if( X1D >= 0 && Y1D >= 0 && X2D <= 0 && Y2D <= 0 && ( (w1b<w2b && !aRight) || (w1b>w2b && aRight==true) ) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D <= 0 && Y1D >= 0 && X2D >= 0 && Y2D <= 0 && ( (w1b<w2b && aRight==true) || (w1b>w2b && !aRight) ) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D <= 0 && Y1D <= 0 && X2D >= 0 && Y2D >= 0 && ( (w1b<w2b && !aRight) || (w1b>w2b && aRight==true) ) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D >= 0 && Y1D <= 0 && X2D <= 0 && Y2D >= 0 && ( (w1b<w2b && aRight==true) || (w1b>w2b && !aRight) ) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D >= 0 && Y1D >= 0 && X2D >= 0 && Y2D <= 0 && (!aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D <= 0 && Y1D >= 0 && X2D <= 0 && Y2D <= 0 && (aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D >= 0 && Y1D <= 0 && X2D >= 0 && Y2D >= 0 && (aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D <= 0 && Y1D <= 0 && X2D <= 0 && Y2D >= 0 && (!aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D >= 0 && Y1D >= 0 && X2D >= 0 && Y2D >= 0 && w1b>w2b && (!aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D <= 0 && Y1D <= 0 && X2D <= 0 && Y2D <= 0 && w1b<w2b && (aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D >= 0 && Y1D <= 0 && X2D >= 0 && Y2D <= 0 && w1b>w2b && (aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D <= 0 && Y1D >= 0 && X2D <= 0 && Y2D >= 0 && w1b<w2b && (!aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D >= 0 && Y1D <= 0 && X2D <= 0 && Y2D <= 0 && (!aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }
			if( X1D >= 0 && Y1D >= 0 && X2D <= 0 && Y2D >= 0 && (aRight) ) { myRotateAngle = true; return (2*Math.PI-winkel1); }

			myRotateAngle = false;
			return winkel1;
		}
		public bool RotateAngle
		{
			get { return myRotateAngle; }
		}
	}
}
