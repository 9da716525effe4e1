/*
 * A mutable point of four double coordinates X, Y, Z and A, each starting at zero.
 */
namespace De.Selmerex.Source
{
	public class PointD4D
	{
		private double myX;
		private double myY;
		private double myZ;
		private double myA;

		public double X { get { return myX; } set { myX = value; } }
		public double Y { get { return myY; } set { myY = value; } }
		public double Z { get { return myZ; } set { myZ = value; } }
		public double A { get { return myA; } set { myA = value; } }
	}
}
