/*
 * Queries the WMI class Win32_OperatingSystem through the default scope and returns its
 * WindowsDirectory value. It returns an empty string when no object comes back, and the last
 * object wins when there are several.
 */
using System.Management;

namespace De.Selmerex.Utility.WMI
{
	/// <summary>
	/// Summary description for Sys.
	/// </summary>
	public class Sys
	{
		public Sys()
		{
		}

		public static string GetSysPath()
		{
			string
				sysPath = "";
			ManagementObjectCollection
				queryCollection;
			ManagementScope
				myScope = new ManagementScope();
			ObjectQuery
				myQuery = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");                    
			queryCollection = new ManagementObjectSearcher(myScope, myQuery).Get();                    

			foreach(ManagementObject m in queryCollection)
			{
				sysPath = (string)m["WindowsDirectory"];
			}
			return sysPath;
		}
	}
}
