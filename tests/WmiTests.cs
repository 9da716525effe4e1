/*
 * Checks Instance's detection of running processes by name, and checks that Sys reads the system
 * folder from the windir environment variable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using De.Selmerex.Utility.WMI;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class WmiTests
	{
		[Fact]
		public void TwoIsTrueOnlyWhileASecondProcessOfTheSameNameRuns()
		{
			string cName = Process.GetCurrentProcess().ProcessName;
			// While the test runs alone, its own process counts as one, so Two() is false.
			Assert.False(new Instance().Two());
			Assert.True(Instance.One(cName));
			Assert.False(Instance.One("no-such-process-" + Guid.NewGuid().ToString("N")));

			string cFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(cFolder);
			string cCopy = Path.Combine(cFolder, cName);
			// /bin/sleep is copied under the test process's own name, so the started copy shows up
			// as a second process with that name.
			System.IO.File.Copy("/bin/sleep", cCopy);
			Process cSecond = Process.Start(cCopy, "30");
			try
			{
				// This polls for up to five seconds (50 tries of 100 ms) until the second process
				// is listed.
				for (int cTry = 0; cTry < 50 && Process.GetProcessesByName(cName).Length < 2; cTry++)
					Thread.Sleep(100);
				Assert.True(new Instance().Two());
			}
			finally
			{
				// The copy is killed and waited on before its folder is deleted.
				cSecond.Kill();
				cSecond.WaitForExit();
				Directory.Delete(cFolder, true);
			}
		}

		[Fact]
		public void GetSysPathReturnsTheFolderTheEnvironmentNames()
		{
			string cOld = Environment.GetEnvironmentVariable("windir");
			Environment.SetEnvironmentVariable("windir", "/opt/windows");
			try
			{
				Assert.Equal("/opt/windows", Sys.GetSysPath());
			}
			finally
			{
				// The old value is put back even if the assertion fails, so later tests see the
				// usual environment.
				Environment.SetEnvironmentVariable("windir", cOld);
			}
		}
	}
}
