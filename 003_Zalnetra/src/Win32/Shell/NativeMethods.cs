/*
 * Declares two entry points of shell32.dll. SHFileOperation runs a shell file operation described
 * by an SHFILEOPSTRUCT, and SHChangeNotify tells the shell that items changed.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalnetra.Win32.Shell
{
    internal static class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public UInt32 wFunc;
            /// <summary>
            /// pFrom and pTo are raw pointers, so the caller must supply unmanaged memory holding
            /// the path lists. Win32 requires each list to end with a double null.
            /// </summary>
            public IntPtr pFrom;
            public IntPtr pTo;
            public UInt16 fFlags;
            public Int32 fAnyOperationsAborted;
            public IntPtr hNameMappings;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpszProgressTitle;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

        [DllImport("shell32.dll")]
        public static extern void SHChangeNotify(int wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);
    }
}
