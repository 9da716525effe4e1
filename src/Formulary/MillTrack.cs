/*
 * Computes the two edge lines of a straight milling cut. Given a segment and a tool radius, Create
 * moves both endpoints sideways by the radius to a left side and a right side and stores the four
 * points. The Position and PointF overloads only unpack coordinates into the float version. The
 * results stay in fields until the next call and are read through the four properties.
 */
using System;
using System.Drawing;
using De.Selmerex.Source;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Erzeugt die Fräsbahn, wenn zwei aneinandergrenzende Punkte durch eine gerade gefräst werden.
	/// </summary>
    public class MillTrack
	{
        /// <summary>
        /// PointF is a struct, so each property returns a copy, and changing that copy does not
        /// alter the stored corner.
        /// </summary>
        private PointF myFirstL = new PointF();
        private PointF myLastL = new PointF();
        private PointF myFirstR = new PointF();
        private PointF myLastR  = new PointF();
        public MillTrack()
        {}
		public void Create(Position aFirst, Position aLast, double aRadius) 
		{
			Create(aFirst.X.Value, aFirst.Y.Value, aLast.X.Value, aLast.Y.Value, aRadius);
		}

		public void Create(PointF aFirst,PointF aLast, double aRadius) 
		{
			Create(aFirst.X, aFirst.Y, aLast.X, aLast.Y, aRadius);
		}
        public void Create(float aFirstX, float aFirstY , float aLastX , float aLastY ,double aRadius) 
        {
		    // Each branch offsets by c = radius·cos(π/2 − winkel) in X and s = radius·sin(π/2 −
		    // winkel) in Y. Because c² + s² = radius², the left and right points of each endpoint
		    // are 2·radius apart and mirrored through it.
		    double winkel=MathEx.Angle(aFirstX,aFirstY,aLastX,aLastY);
			double xd = aLastX -aFirstX;
			double yd = aLastY -aFirstY;
			// The branch is chosen by the signs of xd and yd, and the zero edges are split so each
			// direction lands in exactly one branch. Example: with winkel 0, this branch gives c ≈
			// 0 and s = radius, so a first point (0,0) with radius 2 yields FirstL (0,2) and
			// FirstR (0,−2).
			if(xd>0 && yd>=0)
			{
                myFirstL.X = (float)(aFirstX - (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myFirstL.Y = (float)(aFirstY + (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myLastL.X = (float)(aLastX - (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myLastL.Y = (float)(aLastY + (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myFirstR.X = (float)(aFirstX + (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myFirstR.Y = (float)(aFirstY - (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myLastR.X = (float)(aLastX + (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myLastR.Y = (float)(aLastY - (aRadius * Math.Sin(Math.PI / 2 - winkel)));
				return;
			}
			// Compared with the first branch, only the signs of the Y offsets are flipped.
			if(xd<=0 && yd>0)
			{
                myFirstL.X = (float)(aFirstX - (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myFirstL.Y = (float)(aFirstY - (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myLastL.X = (float)(aLastX - (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myLastL.Y = (float)(aLastY - (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myFirstR.X = (float)(aFirstX + (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myFirstR.Y = (float)(aFirstY + (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myLastR.X = (float)(aLastX + (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myLastR.Y = (float)(aLastY + (aRadius * Math.Sin(Math.PI / 2 - winkel)));
				return;
			}
			// Compared with the first branch, left and right are exchanged.
			if(xd<0 && yd<=0)
			{
                myFirstL.X = (float)(aFirstX + (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myFirstL.Y = (float)(aFirstY - (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myLastL.X = (float)(aLastX + (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myLastL.Y = (float)(aLastY - (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myFirstR.X = (float)(aFirstX - (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myFirstR.Y = (float)(aFirstY + (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myLastR.X = (float)(aLastX - (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myLastR.Y = (float)(aLastY + (aRadius * Math.Sin(Math.PI / 2 - winkel)));
				return;
			}
			// Compared with the first branch, only the signs of the X offsets are flipped.
			if(xd>=0 && yd<0)
			{
                myFirstL.X = (float)(aFirstX + (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myFirstL.Y = (float)(aFirstY + (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myLastL.X = (float)(aLastX + (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myLastL.Y = (float)(aLastY + (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myFirstR.X = (float)(aFirstX - (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myFirstR.Y = (float)(aFirstY - (aRadius * Math.Sin(Math.PI / 2 - winkel)));
                myLastR.X = (float)(aLastX - (aRadius * Math.Cos(Math.PI / 2 - winkel)));
                myLastR.Y = (float)(aLastY - (aRadius * Math.Sin(Math.PI / 2 - winkel)));
				return;
			}
			// Reached only when both points coincide, with xd and yd both 0. All four corners are
			// then set to the origin.
			Clear();
		}
		private void Clear() 
		{
            myFirstL.X=0;
			myFirstL.Y=0;
            myLastL.X=0;
			myLastL.Y=0;
            myFirstR.X=0;
			myFirstR.Y=0;
            myLastR.X=0;
            myLastR.Y=0;
		}
        public PointF FirstL
        { get{return myFirstL;}}
        public PointF LastL
        { get { return myLastL; } }
        public PointF FirstR
        { get { return myFirstR; } }
        public PointF LastR
        { get { return myLastR; } }

	}
}
