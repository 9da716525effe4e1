using System;

namespace De.Selmerex.Source
{
	/// <summary>
	/// A point with double coordinates; a class, so a returned instance can be changed in place.
	/// </summary>
	public class PointD : ICloneable
	{
		private double myX;
		private double myY;

		public PointD()
		{
		}

		public PointD(double aX, double aY)
		{
			myX = aX;
			myY = aY;
		}

		public double X { get { return myX; } set { myX = value; } }
		public double Y { get { return myY; } set { myY = value; } }

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
