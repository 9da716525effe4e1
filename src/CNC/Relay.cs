/*
 * Serializable holder for one relay's on/off flag, its number and the two command strings for
 * switching it on and off. The properties only read and write these fields, with no checks.
 */
using System;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Zusammenfassung für Relay.
	/// </summary>
	[Serializable]
	public class Relay
	{
		bool 
			myOn = false;
		byte 
			myRelayNumber = 4;
		string
			myRCommandOn = "70",
			myRCommandOff = "71";

		/// <summary>
		/// The relay stays off and numbered 4, and the parameterless constructor also keeps the
		/// default command strings.
		/// </summary>
		public Relay(string aRComOn,string aRComOff)
		{
			myRCommandOn = aRComOn;
			myRCommandOff = aRComOff;
		}

		public Relay()
		{
		}

		public bool On
		{
			get
			{
				return myOn;
			}
			set
			{
				myOn = value;
			}
		}

		public byte RelayNumber
		{
			get
			{
				return myRelayNumber;
			}
			set
			{
				myRelayNumber = value;
			}
		}

		public string RComOn
		{
			get
			{
				return myRCommandOn;
			}
			set
			{
				myRCommandOn = value;
			}
		}

		public string RComOff
		{
			get
			{
				return myRCommandOff;
			}
			set
			{
				myRCommandOff = value;
			}
		}
		
	}
}
