using System;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	///    Txx-Werkzeugstructur </summary>
	[System.Serializable]
	public class Txx : System.ICloneable
    {
		//=>=>VARIABLEN
		byte myTxx;

		public Txx()
		{ }

		/// <summary>
		///   Klon haben! </summary>
		/// <returns>
		///   System.Object</returns>
		public object Clone()
		{
			// The only field is a byte, so the shallow copy is fully independent of the original.
			return this.MemberwiseClone();
		}

		//=>=>SETTER
		public Txx(byte aTxx) 
		{
			myTxx = aTxx; 
		}

		//=>=>GETTER/SETTER
		public byte T
		{	
			get { return myTxx; }
			set { myTxx = value; }
		}
	}
} // ENDE NAMESPACE
