/*
 * Static helpers that write values into a byte buffer at a given offset and read strings back.
 * Numbers and bools use the BitConverter byte order of the running platform. Strings use
 * ISO-8859-1 with one byte per character, and reads trim trailing zero bytes, so fixed-width
 * string fields can be zero-padded.
 */
using System;

namespace De.Selmerex.Utility.Formulary
{
	public class ByteArray
	{
		public ByteArray()
		{
		}
		/// <summary>
		/// Writes 4 bytes. The double overload writes 8, the int and uint ones 4, and the bool one
		/// 1. Buffer.BlockCopy throws when the buffer is too short from aStartIndex.
		/// </summary>
		public static void Set(int aStartIndex,float aValue,byte[] aBytes)
		{
			byte[] iBytes = BitConverter.GetBytes(aValue);
			Buffer.BlockCopy(iBytes, 0, aBytes , aStartIndex, iBytes.Length);
		}
		public static void Set(int aStartIndex,double aValue,byte[] aBytes)
		{
			byte[] iBytes = BitConverter.GetBytes(aValue);
			Buffer.BlockCopy(iBytes, 0, aBytes, aStartIndex, iBytes.Length);
		}
		public static void Set(int aStartIndex,int aValue,byte[] aBytes)
		{
			byte[] iBytes = BitConverter.GetBytes(aValue);
			Buffer.BlockCopy(iBytes, 0, aBytes, aStartIndex, iBytes.Length);
		}
		public static void Set(int aStartIndex,uint aValue,byte[] aBytes)
		{
			byte[] iBytes = BitConverter.GetBytes(aValue);
			Buffer.BlockCopy(iBytes, 0, aBytes, aStartIndex, iBytes.Length);
		}
		public static void Set(int aStartIndex,bool aValue,byte[] aBytes)
		{
			byte[] iBytes = BitConverter.GetBytes(aValue);
			Buffer.BlockCopy(iBytes, 0, aBytes, aStartIndex, iBytes.Length);
		}

		public static void Set(int aStartIndex,string aValue,byte[] aBytes)
		{
			try
			{
				byte[] iBytes = StringToByteArray(aValue);
				Buffer.BlockCopy(iBytes, 0, aBytes, aStartIndex, iBytes.Length);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Copies exactly aLength bytes, so the encoded string must have at least aLength bytes; a
		/// longer string is cut off.
		/// </summary>
		public static void Set(int aStartIndex,string aValue,byte[] aBytes,int aLength)
		{
			try
			{
				byte[] iBytes = StringToByteArray(aValue);
				Buffer.BlockCopy(iBytes, 0, aBytes, aStartIndex, aLength);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public static byte[] StringToByteArray(string aStr)
		{
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("ISO-8859-1");
			return enc.GetBytes(aStr);
		}

		public static string ByteArrayToString(byte[] aArray)
		{
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("ISO-8859-1");
			return enc.GetString(aArray);
		}

		/// <summary>
		/// Copies all of aOutBytes into aInBytes starting at aStartIndex.
		/// </summary>
		public static void Set(int aStartIndex,byte[] aOutBytes,byte[] aInBytes)
		{
			try
			{
				Buffer.BlockCopy(aOutBytes, 0, aInBytes, aStartIndex, aOutBytes.Length);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// E.g. a 10-byte field holding "ABC" followed by zeros returns "ABC".
		/// </summary>
		public static string GetString(byte[] aBytes,int aStartIndex,int aLength)
		{
			byte[] iBytes = new Byte[aLength];
			Buffer.BlockCopy(aBytes, aStartIndex, iBytes, 0, iBytes.Length);
			return ByteArrayToString(iBytes).TrimEnd(new Char[] { '\0' });
		}
	}
}
