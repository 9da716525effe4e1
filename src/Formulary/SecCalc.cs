using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Seconds to hour, minutes, seconds !!
	/// </summary>
	public class SecCalc
	{
		private int myHour;
		private int myMinutes;
		private int mySeconds;
		public SecCalc(){}
		
		/// <summary>
		/// converts the seconds
		/// </summary>
		/// <param name="aSecunds">the keeped seconds</param>
		public void Convert(long aSecunds)
		{
			// The cast applies to aSecunds before the division, so values beyond int range wrap.
			// Example: 3725 gives 1 h, 2 min, 5 s.
			myHour = (int)aSecunds / 3600;
			myMinutes = (int)((aSecunds-(myHour*3600))/60);
			mySeconds = (int) (aSecunds-(myHour*3600+myMinutes*60));
		}

		/// <summary>
		/// Gets the Hours.
		/// </summary>
		public int Hour
		{
			get
			{
				return myHour;
			}
		}
		
		/// <summary>
		/// Gets the minutes;
		/// </summary>
		public int Minutes
		{ 
			get
			{
				return myMinutes;
			}
		}
		/// <summary>
		/// Gets the seconds
		/// </summary>
		public int Seconds
		{
			get
			{
				return mySeconds;
			}
		}
	}
}
