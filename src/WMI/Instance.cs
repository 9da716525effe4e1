using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace De.Selmerex.Utility.WMI
{
    /// <summary>
    /// Information about current instance
    /// </summary>
    public class Instance
    {
        private const int SW_SHOWNORMAL = 1;
        private const int SW_RESTORE = 9;

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Constructor
        /// </summary>
        public Instance()
        {
        }

        /// <summary>
        /// Läuft bereits eine zweite Instanz ? - In diesem Fall diese in den Vordergrund holen
        /// </summary>
        public bool Two()
        {
            // Processes are matched by name only, so any other program with the same process name
            // counts as well.
            Process lCurrentProcess = Process.GetCurrentProcess(); //getting current process details 
            Process[] lRunningProcess = Process.GetProcessesByName(lCurrentProcess.ProcessName);
            if (lRunningProcess.Length > 1)
            {
                // Activates whichever of the first two entries is not this process; with three or
                // more instances, only that one is activated.
                HandleRunningInstance(lRunningProcess[0].Id == lCurrentProcess.Id ? lRunningProcess[1] : lRunningProcess[0]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Instanz mit dem aktuellen Namen läuft schon ?
        /// </summary>
        /// <param name="aByName">Name der Instanz</param>
        /// <returns>Wahrheitswert</returns>
        public static bool One(string aByName)
        {
            // The calling process counts too, so passing its own name always returns true.
            Process[] lRunningProcess = Process.GetProcessesByName(aByName);
            if (lRunningProcess.Length > 0)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Hauptfenster der Instanzen mit dem Namen schließen, deren Titel den Teilstring enthält
        /// </summary>
        /// <param name="aByName">Name der Instanz</param>
        public static void Close(string aByName, string aMainWindowTitleSubString)
        {
            Process[] lRunningProcess = Process.GetProcessesByName(aByName);
            for (int lIdx = 0; lIdx < lRunningProcess.Length; lIdx++)
            {
                // IndexOf is case-sensitive, and an empty substring matches every title, including
                // processes without a window.
                if (lRunningProcess[lIdx].MainWindowTitle.IndexOf(aMainWindowTitleSubString) != -1)
                {
                    // Only asks the window to close and waits up to one second per process; the
                    // process is never killed.
                    lRunningProcess[lIdx].CloseMainWindow();
                    lRunningProcess[lIdx].WaitForExit(1000);
                }
            }
        }

        /// <summary>
        /// Instanz mit dem aktuellen Namen und einem bestimmten Namen läuft schon ?
        /// </summary>
        /// <param name="aByName">Name der Instanz</param>
        /// <returns>Wahrheitswert</returns>
        public static bool One(string aByName, string aMainWindowTitleSubString)
        {
            Process[] lRunningProcess = Process.GetProcessesByName(aByName);
            foreach (Process lProcess in lRunningProcess)
            {
                // The same matching rules as Close: case-sensitive, and an empty substring matches
                // every process.
                if (lProcess.MainWindowTitle.IndexOf(aMainWindowTitleSubString) != -1)
                {
                    return true;
                }
            }
            return false;
        }

        private static void HandleRunningInstance(Process aInstance)
        {
            // Restore first so a minimised window becomes visible before it is brought to the
            // foreground.
            ShowWindowAsync(aInstance.MainWindowHandle, SW_RESTORE);
            SetForegroundWindow(aInstance.MainWindowHandle);
        }
    }
}
