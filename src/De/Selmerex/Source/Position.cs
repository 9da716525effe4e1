/*
 * Holds one path point as four optional floats plus a flag byte, and converts it to and from the
 * 18-byte record that PosEditor reads. Set copies a record in and turns NaN into null; ToByteArray
 * writes one back and turns null into NaN.
 */
using System.Drawing;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Source
{
	/// <summary>
	/// One point of a path with its flags; a value type, so an assignment copies it.
	/// Set reads and ToByteArray writes the record described in PosEditor.
	/// </summary>
	public struct Position
	{
		private float? myX;
		private float? myY;
		private float? myZ;
		private float? myA;
		private byte myFlags;

		public float? X { get { return myX; } set { myX = value; } }
		public float? Y { get { return myY; } set { myY = value; } }
		public float? Z { get { return myZ; } set { myZ = value; } }
		public float? A { get { return myA; } set { myA = value; } }

		public void Set(byte[] aBytes)
		{
			myX = PosEditor.GetX(aBytes);
			myY = PosEditor.GetY(aBytes);
			myZ = PosEditor.GetZ(aBytes);
			myA = PosEditor.GetA(aBytes);
			myFlags = aBytes[PosEditor.C_Flags];
		}

		public byte[] ToByteArray()
		{
			// Byte 12 is never written and stays zero, and a null coordinate is stored as NaN so
			// that Set reads it back as null.
			byte[] cBytes = new byte[PosEditor.C_Length];
			ByteArray.Set(PosEditor.C_X, myX ?? float.NaN, cBytes);
			ByteArray.Set(PosEditor.C_Y, myY ?? float.NaN, cBytes);
			ByteArray.Set(PosEditor.C_Z, myZ ?? float.NaN, cBytes);
			ByteArray.Set(PosEditor.C_A, myA ?? float.NaN, cBytes);
			cBytes[PosEditor.C_Flags] = myFlags;
			return cBytes;
		}

		public bool IsDown()
		{
			return BitNr.IsOne(PosEditor.C_Down, myFlags);
		}

		public void SetDown()
		{
			myFlags = BitNr.Or(PosEditor.C_Down, myFlags);
		}

		/// <summary>
		/// Compares only the four coordinates and ignores the flags; with lifted equality, two
		/// nulls match and a null never matches a number.
		/// </summary>
		public bool CompareXYZA(Position aPosition)
		{
			return myX == aPosition.X && myY == aPosition.Y && myZ == aPosition.Z && myA == aPosition.A;
		}

		public PointF GetPointF()
		{
			return new PointF(myX.GetValueOrDefault(), myY.GetValueOrDefault());
		}

		public PointD GetPointD()
		{
			return new PointD(myX.GetValueOrDefault(), myY.GetValueOrDefault());
		}
	}
}
