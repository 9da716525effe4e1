/*
 * Computes the centre of the circle through three points by solving the two perpendicular-bisector
 * equations a·x + b·y + c = 0 and d·x + e·y + f = 0.
 */
using De.Selmerex.Source;


namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Summary description for CenterPoint.
	/// </summary>

	public class CenterPoint
	{
		private PointD 
			myCentre = new PointD();

		public CenterPoint()
		{
		}

		public PointD  Get(double aX1,double aY1,double aX2,double aY2,double aX3,double aY3)
		{
			double
				a,
				b,
				c,
				d,
				e,
				f;

			a = 2 * aX2 - 2 * aX1;
			b = 2 * aY2 - 2 * aY1;
			c = aX1 * aX1 + aY1 * aY1 - aX2 * aX2 - aY2 * aY2;
			d = 2 * aX3 - 2 * aX2;
			e = 2 * aY3 - 2 * aY2;
			f = aX2 * aX2 + aY2 * aY2 - aX3 * aX3 - aY3 * aY3;
			myCentre = new PointD();
			myCentre.Y = (d * c - f * a) / (e * a - b * d);
			// X is back-substituted into the equation whose X coefficient is not small. E.g.
			// (0,0), (2,0), (0,2) gives a = 4, Y = 1, X = 1.
			if(System.Math.Abs(a) < 1)
			{
				myCentre.X = ((-f) - myCentre.Y * e ) / d;
			}
			else
			{
				myCentre.X = ((-c) - myCentre.Y * b ) / a;
			}
			return myCentre;
		}
	}

}
