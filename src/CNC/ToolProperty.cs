using System;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// One tool of a ToolList: its number T, a name and whether it is active.
	/// </summary>
	[Serializable()]
	public class ToolProperty
	{
		private byte myT;
		private String myName = "";
		private bool myActiv;

		public ToolProperty()
		{
		}

		public byte T
		{
			get { return myT; }
			set { myT = value; }
		}

		public String Name
		{
			get { return myName; }
			set { myName = value; }
		}

		public bool Activ
		{
			get { return myActiv; }
			set { myActiv = value; }
		}
	}
}
