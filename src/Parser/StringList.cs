/*
 * Keeps a list of distinct strings and hands out each one's index: Check returns the existing
 * index, or appends the string and returns its new index.
 */
using System;
using System.Collections;

namespace De.Selmerex.Utility.Parser
{
	public class StringList
	{
		private ArrayList
			myList          = new ArrayList();

		public StringList()
		{
		}

		public int Check(string aString)
		{
			int iIndex = IsInList(aString);
			if(iIndex == -1)
			{
				myList.Add(aString);
				return (myList.Count -1);
			}
			return iIndex;
		}

		public ArrayList Get()
		{
			return myList;
		}

		public void Clear()
		{
			myList.Clear();
		}


		/// <summary>
		/// Linear search with case-sensitive ordinal string equality, so lookup time grows with the
		/// list.
		/// </summary>
		private int IsInList(string aString)
		{
			for(int x = 0;x < myList.Count;x++)
			{
				string
					iString = (string)myList[x];
				if(iString.Equals(aString))
					return x;
			}
			return -1;
		}
	}
}
