namespace De.Selmerex.Utility.CNC
{
	using System;
	using System.Collections;
	using System.Xml.Serialization;

	/// <summary>
	/// workes with a list of tool Numbers. The List is an arraylist with ToolProperty
	/// </summary>
	[Serializable()]
	public class ToolList
	{
		/// <summary>
		/// Holds ToolProperty items whose position must equal their T number; GetTool and
		/// UpdateTool index by T.
		/// </summary>
		private ArrayList	myList;
		private String myName = "Unknown name";

		public ToolList()
		{
			myList = new ArrayList();
		}

		public String Name
		{
			get{return myName;}
			set{myName = value;}
		}
		/// <summary>
		/// a new List is created and every Tool got defaults (like MinDiameter = 1 ...)
		/// </summary>
		/// <param name="aNumber"></param>
		public ToolList(byte aNumber)
		{
			// A byte argument caps the list at 255 tools, numbered 0 to 254.
			myList = new ArrayList(aNumber);
			CreateNewList(aNumber);
		}

		private void CreateNewList(int aNumber)
		{
			myList.Clear();
			// Each tool's T matches its index, which is what keeps the list position equal to T.
			for(byte loop = 0; loop < aNumber; loop++)
			{
				ToolProperty newTool = new ToolProperty();
				newTool.T = loop;
				newTool.Name = "Name" + loop.ToString();
				myList.Add(newTool);
			}
		}

		/// <summary>
		/// returns the nr. element from the array
		/// </summary>
		/// <param name="aNumber">Index</param>
		/// <returns>Tool</returns>
		public ToolProperty GetTool(int aNumber)
		{
			if (myList != null)
			{
				if (aNumber >= 0	&& aNumber < myList.Count)
				{
					return (ToolProperty)myList[aNumber];
				}
			}
			return null;
		}

		/// <summary>
		/// test if the nr. list element exist
		/// </summary>
		/// <param name="aT">a tool nr.</param>
		/// <returns> returns 0 if not				returns T if exist</returns>
		public int CreateToolNumber(int aT)
		{
			// Maps anything out of range to tool 0.
			if (aT >= myList.Count || aT < 0)
			{
				return 0;
			}
			return  aT;
		}
		/// <summary>
		/// returns if a list of toolNr is in the toolList
		/// </summary>
		/// <param name="aList">the list of tool codes</param>
		/// <param name="aNr">the tool nr. to search</param>
		/// <returns></returns>
		public Boolean IsToolUsed(ArrayList aList, int aNr) 
		{
			if (aList != null)
			{
				IEnumerator myEnumerator = aList.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					// Every item must be a Txx; anything else throws InvalidCastException.
					Txx myActCode = (Txx)myEnumerator.Current;
					if (myActCode.T == aNr)
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// returns true if there are all tools not Active
		/// </summary>
		/// <param name="aList">the list of items</param>
		/// <returns>true= all items off</returns>
		public Boolean IsAllToolsOff(ArrayList aList)
		{
			// An empty or missing list counts as all off, and codes with no matching tool are
			// skipped.
			if (aList == null || aList.Count == 0)
			{
				return true;
			}
			else
			{
				foreach(Txx myElement in aList)
				{
					ToolProperty RetValue = this.GetTool(myElement.T);
					if (RetValue != null)
					{
						if (RetValue.Activ)
						{
							return false;
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// activates all tools
		/// </summary>
		public void ActiveAllTools()
		{
			foreach(ToolProperty myTool in  myList)
			{
				myTool.Activ = true;
			}
		}
		/// <summary>
		/// Gets or setss the arraylist with tools
		/// </summary>
		[XmlElement("Tool", typeof(ToolProperty))]
		public ArrayList List
		{
			set{myList = value;}

			get{return myList;}
		}
		
		/// <summary>
		/// updates the element in the array
		/// </summary>
		/// <param name="aTool">the new element</param>
		public void UpdateTool(ToolProperty aTool)
		{
			if (myList != null)
			{
				// Tools outside the range are dropped silently, so UpdateTool never grows the
				// list.
				if (aTool.T >= 0 && aTool.T < myList.Count)
				{
					myList.RemoveAt(aTool.T);
					myList.Insert(aTool.T, aTool);
				}
			}
		}
	}
}
