/*
 * A serializable point of four floats: the constructor sets X, Y, Z and A once, and the properties
 * then only read them.
 */
namespace De.Selmerex.Source
{
	[System.Serializable]
	public class PointF4D
	{
		private float myX;
		private float myY;
		private float myZ;
		private float myA;

		public PointF4D(float aX, float aY, float aZ, float aA)
		{
			myX = aX;
			myY = aY;
			myZ = aZ;
			myA = aA;
		}

		public float X { get { return myX; } }
		public float Y { get { return myY; } }
		public float Z { get { return myZ; } }
		public float A { get { return myA; } }
	}
}
