/*
 * Integer event codes for power broadcast messages, held as writable public static fields instead
 * of constants.
 */
namespace De.Selmerex.Utility.WMI
{
	public class POWERBROADCAST
	{
		public POWERBROADCAST()
		{
		}
		public static int PBT_APMQUERYSUSPEND = 0;
		public static int PBT_APMQUERYSTANDBY = 1;
		public static int PBT_APMQUERYSUSPENDFAILED = 2;
		public static int PBT_APMQUERYSTANDBYFAILED = 3;
		public static int PBT_APMSUSPEND = 4;
		public static int PBT_APMSTANDBY = 5;
		public static int PBT_APMRESUMECRITICAL = 6;
		public static int PBT_APMRESUMESUSPEND = 7;
		public static int PBT_APMRESUMESTANDBY = 8;
		/// <summary>
		/// Shares the value 1 with PBT_APMQUERYSTANDBY, so the two cannot be told apart by value
		/// alone.
		/// </summary>
		public static int PBTF_APMRESUMEFROMFAILURE = 1;
		public static int PBT_APMBATTERYLOW = 9;
		public static int PBT_APMPOWERSTATUSCHANGE = 10;
		public static int PBT_APMOEMEVENT = 11;
		public static int PBT_APMRESUMEAUTOMATIC = 18;
	}
}
