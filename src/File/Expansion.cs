/*
 * Picks one part out of a file-dialog filter string whose parts are separated by '|'.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.Utility.File
{
	// <summary>
	///   Dateierweiterung & Dateiname </summary>
	public class Expansion
	{
		// Methoden
		public Expansion()
		{}

		public static string GetExt(string aFilter, int aIndex)
		{
            int lIndex = 0;
            // Skipping aIndex*2-1 separators reaches the pattern of the aIndex-th pair: for
            // "Text|*.txt|All|*.*" and index 2 this gives "*.*". Too few separators return "".
            for (int lCnt = 0; lCnt < aIndex * 2 - 1; lCnt++)
            {
                lIndex = aFilter.IndexOf("|", lIndex);
                if (lIndex == -1) 
                {
                    return "";
                }
                lIndex++;
            }

            string lRetString = aFilter.Substring(lIndex);
            lIndex = lRetString.IndexOf("|", 0);
            if (lIndex != -1)
            {
                lRetString = lRetString.Substring(0, lIndex);
            }
            return lRetString;
		}

	} // ENDE CLASS
}
