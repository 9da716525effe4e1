/*
 * Declares native entry points in cstring.dll for converting between strings and numbers and
 * searching strings, with every string marshalled as ANSI single-byte characters.
 */
using System;

namespace De.Selmerex.Utility.Parser
{
	public class DllString
	{
		[System.Runtime.InteropServices.DllImport("cstring.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern void DToStr(double aValue, ref string aOut);
		
		[System.Runtime.InteropServices.DllImport("cstring.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern float StrToF(string aString);

		[System.Runtime.InteropServices.DllImport("cstring.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern Double StrToD(string aString);
		
		[System.Runtime.InteropServices.DllImport("cstring.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern int StrToL (string aString);
		
		[System.Runtime.InteropServices.DllImport("cstring.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern short StrLastI();
		
		[System.Runtime.InteropServices.DllImport("cstring.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern short StrStr(string aString, string aSubString);
		
		[System.Runtime.InteropServices.DllImport("cstring.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
		public static extern short StrChr(string aString, char aChr);
	}
}
