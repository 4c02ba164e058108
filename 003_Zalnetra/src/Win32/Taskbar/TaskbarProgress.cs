/*
 * Shows progress on a window's taskbar button through the shell's taskbar list COM object, and
 * does nothing on Windows versions older than 6.1. The COM object is created once, on first use,
 * and is then shared by every caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Zalnetra.Win32.Taskbar {
    /// <summary>
    /// Use this class when taskbar operations are needed.
    /// </summary> 
    public static class TaskbarProgress {
        static readonly OperatingSystem os = System.Environment.OSVersion;

        private static ITaskbarList instance;
        internal static ITaskbarList TaskbarList {
            get {
                if (instance == null) {
                    lock (typeof(TaskbarProgress)) {
                        // Checked again inside the lock so that two threads racing past the first
                        // check create only one object; HrInit runs before the field is set, so no
                        // caller gets an uninitialised list.
                        if (instance == null) {
                            ITaskbarList list = (ITaskbarList)new TaskbarListCoClass();
                            list.HrInit();
                            instance = list;
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Version 6.1 gives true, 6.0 gives false and 10.0 gives true.
        /// </summary>
        internal static bool IsWindows7OrLater {
            get {
                // We need Windows 7 onwards ...
                return (os.Version.Major == 6 && os.Version.Minor >= 1) ||
                    (os.Version.Major > 6);
            }
        }

        public static void SetProgressState(IntPtr windowHandle, ProgressState flags) {
            // On older systems TaskbarList is never read, so the COM object is never created.
            if (IsWindows7OrLater)
                TaskbarList.SetProgressState(windowHandle, flags);
        }

        public static void SetProgressValue(IntPtr windowHandle, ulong ullCompleted, ulong ullTotal) {
            if (IsWindows7OrLater)
                TaskbarList.SetProgressValue(windowHandle, ullCompleted, ullTotal);
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
    }
}
