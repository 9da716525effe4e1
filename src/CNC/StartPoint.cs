/*
 * Checks whether a list of encoded positions forms a closed path and, if so, rotates it to begin
 * at a chosen index. Set calls IsCase first and rewrites the caller's list in place. Nothing
 * happens when the check fails or when no entry follows the start index.
 */
using De.Selmerex.Source;
using System.Collections.Generic;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Zusammenfassung für StartPoint.
	/// </summary>
	public class StartPoint
	{
		public StartPoint()
		{
		}

		public bool IsCase(List<byte[]> aList)
		{
			if(aList.Count > 2)
			{
				Position
					iPosition1, 
					iPosition2;
				iPosition1 = new Position();
				iPosition1.Set(aList[0]);
				iPosition2 = new Position();
				iPosition2.Set(aList[aList.Count-1]);

				if(iPosition1.CompareXYZA(iPosition2) && iPosition2.IsDown())
				{
					bool
						iSquare = false,
						iSquareOk = false;
					foreach(byte[] iPos in aList)
					{
						// Accepts only one unbroken run of down entries: a down entry after an up
						// entry that followed an earlier down run returns false.
						if(PosEditor.IsDown(iPos))
						{
							if(iSquare == false)
							{
								if(iSquareOk == true)
									return false;
							}
							iSquare = true;
							iSquareOk = true;
						}
						else
							iSquare = false;
					}
					return true;
				}
			}
			return false;
		}

		public void Set(List<byte[]> aList,int aStartIndex)
		{
			if(IsCase(aList))
			{
				if(aList.Count > aStartIndex+1)
				{
                    List<byte[]>
						iCopy = new List<byte[]>();
					iCopy.AddRange(aList.GetRange(aStartIndex,aList.Count-aStartIndex));
					// E.g. with 5 entries and start 2, entries 2..4 are copied, then 0..2 when the
					// first entry is down (6 entries), else 1..2 (5 entries).
					if(PosEditor.IsDown(aList[0]))
					{
						iCopy.AddRange(aList.GetRange(0,aStartIndex+1));
					}
					else
					{
						iCopy.AddRange(aList.GetRange(1,aStartIndex));
					}
					aList.Clear();
					aList.AddRange(iCopy);
				}
			}

		}
	}
}
