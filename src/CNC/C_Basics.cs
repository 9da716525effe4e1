/*
 * Derives an interval of one per thousand bytes of a file or length, never below one.
 */
namespace De.Selmerex.Utility.CNC
{
	using System;
	using System.IO;

	public class C_Basics
	{
		#region constance variables
		public const int ReadBytes = 400;	// force the reads in steps of 400 bytes
		#endregion
		public static int GetInterval(String aFile)
		{
			FileInfo fi = new FileInfo(aFile);
			int Length = (int)(fi.Length / 1000);
			// Lengths under 1000, such as 999, divide to 0 and become 1.
			if (Length ==0)
			{
				return 1;
			}
			return Length;
		}
	
		public static int GetInterval(long aLength)
		{
			int Length = (int)(aLength / 1000);
			if (Length ==0)
			{
				return 1;
			}
			return Length;
		}
	}
}
