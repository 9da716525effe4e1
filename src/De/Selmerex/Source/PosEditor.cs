using System;
using System.Collections.Generic;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Source
{
	/// <summary>
	/// Reads and changes a position record in place. A record is C_Length bytes: the floats
	/// X, Y, Z at 0, 4, 8 and A at 14 (NaN for a missing value), the flags in byte 13, so that
	/// BitPolygon.C_SelectPos (110) and C_DownPos (111) name the select and down bits.
	/// </summary>
	public class PosEditor
	{
		public const int
			C_Length = 18,
			C_X = 0,
			C_Y = 4,
			C_Z = 8,
			C_Flags = 13,
			C_A = 14;
		public const byte
			C_Pause = 32,
			C_Select = 64,
			C_Down = 128;

		public static void Select(List<byte[]> aList, int aIndex, bool aSelect)
		{
			SetFlag(aList[aIndex], C_Select, aSelect);
		}

		public static void Pause(byte[] aBytes, bool aPause)
		{
			SetFlag(aBytes, C_Pause, aPause);
		}

		public static bool IsDown(byte[] aBytes)
		{
			return BitNr.IsOne(C_Down, aBytes[C_Flags]);
		}

		public static float? GetX(byte[] aBytes) { return GetFloat(aBytes, C_X); }
		public static float? GetY(byte[] aBytes) { return GetFloat(aBytes, C_Y); }
		public static float? GetZ(byte[] aBytes) { return GetFloat(aBytes, C_Z); }
		public static float? GetA(byte[] aBytes) { return GetFloat(aBytes, C_A); }

		private static void SetFlag(byte[] aBytes, byte aFlag, bool aOn)
		{
			aBytes[C_Flags] = aOn ? BitNr.Or(aFlag, aBytes[C_Flags]) : BitNr.Reset(aFlag, aBytes[C_Flags]);
		}

		private static float? GetFloat(byte[] aBytes, int aStartIndex)
		{
			float cValue = BitConverter.ToSingle(aBytes, aStartIndex);
			return float.IsNaN(cValue) ? (float?)null : cValue;
		}
	}
}
