/*
 * Loads a whole text file into memory and looks up numbered lines inside named areas. A lookup
 * finds the area string, then the first standalone occurrence of the number before the next line
 * starting with '[', and returns the rest of that line, trimmed. Load must run before any Get,
 * because every lookup reads the loaded string.
 */
using System;
using System.Collections;

namespace De.Selmerex.Utility.File.Txt
{
	public class TxtAdmin
	{
		string
			myData;

		public TxtAdmin()
		{
		}

		public void Load(string aFullPath)
		{
			try
			{
				TxtFile txtFile = new TxtFile(aFullPath);
				myData = new string(txtFile.ReadToEnd());
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public string Get()
		{
			return myData;
		}

		//First receive
		public string Get(string aArea,int aNumber)
		{
			string
				returnText = null;
			int index = myData.IndexOf(aArea,0);
			if(index != -1)
				returnText = Get(aNumber,index);
			
			// Returns a readable placeholder naming the area and number instead of null when the
			// area or the line is missing, so callers always get a string.
			if(returnText == null)
				return "Text not found "+aArea+","+aNumber.ToString();
			else
    			return returnText;
		}

		public ArrayList Get(string aArea)
		{
			ArrayList
				returnArrayList = new ArrayList();
			int
				index = 0;

			string 
				returnText = null;
			// Collects the lines numbered 0, 1, 2 and so on, stopping at the first missing number,
			// so a gap hides all later lines.
			do
			{
				returnText = null;
				int index2 = myData.IndexOf(aArea,0);
				if(index2 != -1)
				{
					returnText = Get(index++,index2);
					if(returnText != null)
						returnArrayList.Add(returnText);
				}
			}
			while(returnText != null);
			return returnArrayList;
		}

		public string Get(string aArea,int aNumber,string[] aTextArray)
		{
			string
				returnText = Get(aArea,aNumber);
			// Each array element goes to insert position i+1, so the first element fills position
			// 1.
			for(int i = 0;i < aTextArray.Length;i++)
				returnText = De.Selmerex.Utility.Parser.StringInsert.Insert(returnText,i+1,aTextArray[i]);

			return returnText;
		}

		public string Get(string aArea,int aNumber,string aString)
		{
			string
				returnText = Get(aArea,aNumber);
			returnText = De.Selmerex.Utility.Parser.StringInsert.Insert(returnText,1,aString);

			return returnText;
		}

		private string Get(int aNumber,int aStartIndex)
		{
			int
				Index = SearchNumber(aNumber,aStartIndex);
			if(Index != -1)
			{
				int
					Index2 = myData.IndexOf("\n",Index);
				// A line is only returned when a newline follows it, so a last line without one
				// yields null.
				if(Index2 != -1)
				{
					// The number itself is skipped: for 12 found at Index, the text starts two
					// characters later and ends before the newline.
					string
						returnText = myData.Substring(Index+aNumber.ToString().Length,Index2 - Index - aNumber.ToString().Length);
					return returnText.Trim();
				}
			}
			return null;
		}

		/// <summary>
		/// Searches only up to the next area. Rejects a match embedded in a longer number, e.g.
		/// searching 1 in "12" gives -1 rather than searching further.
		/// </summary>
		private int SearchNumber(int aNumber,int aStartIndex)
		{
			int
				end = myData.IndexOf("\n[",aStartIndex);
			if(end == -1)
				end = myData.Length;
			int
				index = myData.IndexOf(aNumber.ToString(),aStartIndex,end - aStartIndex);
			if(index != -1)
			{
				if(index > 0)
					if(myData[index-1] >= '0' && myData[index-1] <= '9')
						return -1;
				
				if(myData.Length > (index + aNumber.ToString().Length))
					if(myData[index+aNumber.ToString().Length] >= '0' && myData[index+aNumber.ToString().Length] <= '9')
						return -1;
			}
			return index;
		}
	}
}
