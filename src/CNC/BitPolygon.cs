/*
 * Wraps a byte array as single bits; Get(n) reads bit n, counting from the lowest bit of the first
 * byte.
 */
using System.Collections;

namespace De.Selmerex.Utility.CNC
{
	public class BitPolygon
	{
        public const int
            C_SelectPos = 110,
            C_DownPos   = 111;
		private BitArray
			myBitArray;

		public BitPolygon(byte[] theBytes)
		{
			myBitArray = new BitArray(theBytes);
          
		}

		public bool Get(int aBitPolygon)
		{
			return myBitArray.Get(aBitPolygon);
		}
	}
}
