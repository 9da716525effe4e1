// Stand-in for System.Management, the WMI client, which these machines lack (Mono's own throws
// NotImplementedException). It holds just the types and members that WMI/Sys uses and answers
// a query for Win32_OperatingSystem from the environment, as Windows does: WindowsDirectory is
// the windir variable. A query for any other class finds nothing.
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
	public class ManagementScope
	{
	}

	public class ObjectQuery
	{
		internal string myQueryString;

		public ObjectQuery(string aQueryString)
		{
			myQueryString = aQueryString;
		}
	}

	public class ManagementObject
	{
		private Dictionary<string, object> myProperties;

		internal ManagementObject(Dictionary<string, object> aProperties)
		{
			myProperties = aProperties;
		}

		public object this[string aPropertyName]
		{
			get { return myProperties[aPropertyName]; }
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private List<ManagementObject> myObjects;

		internal ManagementObjectCollection(List<ManagementObject> aObjects)
		{
			myObjects = aObjects;
		}

		public IEnumerator GetEnumerator()
		{
			return myObjects.GetEnumerator();
		}
	}

	public class ManagementObjectSearcher
	{
		private ObjectQuery myQuery;

		public ManagementObjectSearcher(ManagementScope aScope, ObjectQuery aQuery)
		{
			myQuery = aQuery;
		}

		public ManagementObjectCollection Get()
		{
			List<ManagementObject> cObjects = new List<ManagementObject>();
			Match cMatch = Regex.Match(myQuery.myQueryString, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase);
			if (cMatch.Success && string.Equals(cMatch.Groups[1].Value, "Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
			{
				Dictionary<string, object> cProperties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
				cProperties["WindowsDirectory"] = Environment.GetEnvironmentVariable("windir");
				cObjects.Add(new ManagementObject(cProperties));
			}
			return new ManagementObjectCollection(cObjects);
		}
	}
}
