using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	///   Steuersignalbit aus 16 Bit </summary>
	public class BitNr
	{
		public BitNr()
		{ 
		}

		/// <summary>
		///   Setze Bit zurück
		///   0xFE = 254 = 1111 1110 wird with und verknüpft </summary>
		/// <param name="aBitNr">
		///   Index</param>
		/// <param name="aByte">
		///   zu setztendes Byte</param>
		/// <returns>
		///   Gesetztes Ergebnis-Byte</returns>
		public static byte Reset(int aBitNr, byte aByte)
		{
			return (byte)(aByte & (255-aBitNr));
		}

		/// <summary>
		///   Stetze Wert Oder-Verknüpft 
		///   1 = 0000 0001 wird mit Oder verknüpft </summary>
		/// <param name="aBitNr">
		///   Index</param>
		/// <param name="aByte">
		///   Quell-Byte</param>
		/// <returns>
		///   Ergebnis Byte</returns>
		public static byte Or(int aBitNr, byte aByte)
		{
			return (byte)(aByte | aBitNr);
		}

		/// <summary>
		///   Werte aus dem Byte das Bit mit dem Bitmuster Bitwert </summary>
		/// <returns>
		///   TRUE, wenn das aBitValue im Byte mit dem aByte gesetzt ist, ansonsten FALSE</returns>
		public static bool IsOne(int aBitValue, byte aByte)
		{
			byte lBits = (byte)(aBitValue & aByte);
			if (lBits != 0)
				return true;
			else
				return false;
		}
	}
}
