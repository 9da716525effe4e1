using De.Selmerex.Source;


namespace De.Selmerex.Utility.Formulary
{
	///<summary>
	///Kurven Berechnung aus Bezier
	/// Loose aproximation of Point Bezier
	/// This is intended to be used with mouse tracking with a PathGraphics.DrawLine function
	/// 
	/// Needs an extra routine to plot the control lines
	///</summary>
    public class Bezier
	{
		// Anzahl der Teilstriche innerhalb der Kurve Low=5 Medium=15 High=20 VeryHigh=30
		// Default=15
		private const int Low_LINE_POINTS_PER_CURVE		=5;
		private const float Low_PARAM_CURVE_STEP			=1f/Low_LINE_POINTS_PER_CURVE;
		private const int Medium_LINE_POINTS_PER_CURVE		=15;
		private const float Medium_PARAM_CURVE_STEP			=1f/Medium_LINE_POINTS_PER_CURVE;
		private const int High_LINE_POINTS_PER_CURVE		=20;
		private const float High_PARAM_CURVE_STEP			=1f/High_LINE_POINTS_PER_CURVE;
		private const int VeryHigh_LINE_POINTS_PER_CURVE	=30;
		private const float VeryHigh_PARAM_CURVE_STEP		=1f/VeryHigh_LINE_POINTS_PER_CURVE;
		/// <summary>
		/// Defaults to Medium, which is 15 segments with a step of 1/15.
		/// </summary>
		private int myLINE_POINTS_PER_CURVE		=Medium_LINE_POINTS_PER_CURVE;
		private float myPARAM_CURVE_STEP		=Medium_PARAM_CURVE_STEP;

		public Bezier(ArcDetail aArcSolution)
			{
				SetSolution(aArcSolution);
			}
		public ArcDetail ArcSolution
			{
				set{ SetSolution(value);}
			}
		private void SetSolution(ArcDetail aArcSolution) 
		{
			// A value outside the four handled cases leaves the current setting unchanged.
			switch(aArcSolution)
			{
				case ArcDetail.Low:
					{
						myLINE_POINTS_PER_CURVE=Low_LINE_POINTS_PER_CURVE;
						myPARAM_CURVE_STEP=Low_PARAM_CURVE_STEP;
						break;
					}
				case ArcDetail.Medium:
					{
						myLINE_POINTS_PER_CURVE=Medium_LINE_POINTS_PER_CURVE;
						myPARAM_CURVE_STEP=Medium_PARAM_CURVE_STEP;
						break;
					}
				case ArcDetail.High:
					{
						myLINE_POINTS_PER_CURVE=High_LINE_POINTS_PER_CURVE;
						myPARAM_CURVE_STEP=High_PARAM_CURVE_STEP;
						break;
					}
				case ArcDetail.VeryHigh:
					{
						myLINE_POINTS_PER_CURVE=VeryHigh_LINE_POINTS_PER_CURVE;
						myPARAM_CURVE_STEP=VeryHigh_PARAM_CURVE_STEP;
						break;
					}
			}
		}
		/// <summary>
		/// Routine für die Berechnung einer Kurve
		/// Teilt eine Kurve in mehrere kleine Geraden auf
		/// </summary>
		/// <param name="ptB0">Startpunkt</param>
		/// <param name="ptB1">Steuerpunkt</param>
		/// <param name="ptB2">Steuerpunkt</param>
		/// <param name="ptB3">Endpunkt</param>
		public PointD[] Get (PointD ptB0, PointD ptB1, PointD ptB2, PointD ptB3) 
		{
			double x, y ,tmp1 ,tmp2 ,tmp3;	

			// One slot per segment end: 15 segments need 16 points, with the start at index 0 and
			// the end at index 15.
			PointD[] points = new PointD[myLINE_POINTS_PER_CURVE+1];
			points[0] =new PointD(ptB0.X,ptB0.Y);
			int i=1;
			// t advances in float steps, so the interior points only approximate k/15. The end
			// point is written separately rather than relying on the last t.
			for (float t = myPARAM_CURVE_STEP; t < 1; t += myPARAM_CURVE_STEP, i++) 
			{
				double inv = 1-t;
				// These are the cubic Bernstein weights (1-t)^3, 3t(1-t)^2, 3t^2(1-t) and t^3.
				// They sum to 1; at t = 0.5 they are 0.125, 0.375, 0.375 and 0.125.
				tmp1 = inv*inv*inv;
				tmp2 = 3*t*inv*inv;
				tmp3 = 3*t*t*inv;
				x = tmp1*ptB0.X + tmp2*ptB1.X + tmp3*ptB2.X + t*t*t*ptB3.X;
				y = tmp1*ptB0.Y + tmp2*ptB1.Y + tmp3*ptB2.Y + t*t*t*ptB3.Y;
				points[i] =new PointD(x, y);
			}

			// Assigned last, so the curve always ends exactly on ptB3.
			points[myLINE_POINTS_PER_CURVE] =new PointD(ptB3.X , ptB3.Y);
			return points;
		}
		// da es kein Approximationssplines sind müssen sowohl Anfangs als auch Ende Punkte enthalten sein!
		// und die Steuerpunkte dazwischen, daher lässt es sich auch nicht trennen, es sei den man trennt in einem zuvor
		// in einem Vektor von MPosition gescannten durch 4 Punkte unterteilten Gültigkeitsbereich. 
		
		//D.h. Spline bestehen nur aus 4 Punkten. F=(3n+1)
		
		
		private PointD[] Get( PointD[] ptsCurve ) 
		{
			if (ptsCurve == null ){ return null;}
			if (ptsCurve.Length<4 ){ return null;}
			
			// The input must hold 4 + 3k points because adjacent curves share an end point. 7
			// points give 2 curves and 10 give 3; any other count returns null.
			int mod = ptsCurve.Length - 4;
			if (mod > 0 && (mod % 3) != 0) { return null; }
			
			int curves = 1 + mod/3;

			int np = 0;
			int p = 0;
			// Shared end points are emitted twice, once as the end of one curve and once as the
			// start of the next. Two curves at Medium give 32 points.
			PointD[] points = new PointD[curves*(myLINE_POINTS_PER_CURVE+1)];
			while (p<ptsCurve.Length -1)
			{
				PointD p0 = ptsCurve[p++];
				PointD p1 = ptsCurve[p++];
				PointD p2 = ptsCurve[p++];
				// p is not advanced past p3, so the next curve starts from this point.
				PointD p3 = ptsCurve[p];
				
				points[np++] = new PointD ( p0.X, p0.Y );
				
				for (float t = myPARAM_CURVE_STEP; t < 1; t += myPARAM_CURVE_STEP)
				{	
					float inv = 1-t;
					float tmp1 = inv*inv*inv;
					float tmp2 = 3*t*inv*inv;
					float tmp3 = 3*t*t*inv;
					double x = tmp1*p0.X + tmp2*p1.X + tmp3*p2.X + t*t*t*p3.X;
					double y = tmp1*p0.Y + tmp2*p1.Y + tmp3*p2.Y + t*t*t*p3.Y;
					points[np++]=new PointD ( x, y ); 
				}
				
				points[np++] = new PointD ( p3.X ,p3.Y );
			}
			
			return points;
		}
	}

}
