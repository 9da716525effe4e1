/*
 * A mutable pair of float coordinates X and Y, both starting at zero.
 */
namespace De.Selmerex.Source
{
	public class PointF3D
	{
		private float myX;
		private float myY;

		public float X { get { return myX; } set { myX = value; } }
		public float Y { get { return myY; } set { myY = value; } }
	}
}
