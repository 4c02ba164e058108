/*
 * Powers off the machine. It opens the current process token, enables the shutdown privilege on
 * it, then calls ExitWindowsEx with the power-off and force-if-hung flags. The constants and the
 * struct mirror the Win32 values and layout these calls expect.
 */
using System;
using System.Runtime.InteropServices;

namespace Zalnetra.Win32
{
    public class SystemShutdown
    {
        internal const int PrivilegeEnabled = 0x00000002;
        internal const int TokenQuery = 0x00000008;
        internal const int TokenAdjustPrivileges = 0x00000020;
        internal const string ShutdownPrivilegeName = "SeShutdownPrivilege";

        internal const int ExitShutdown = 0x00000001;
        internal const int ExitReboot = 0x00000002;
        internal const int ExitForce = 0x00000004;
        internal const int ExitPowerOff = 0x00000008;
        internal const int ExitForceIfHung = 0x00000010;


        /// <summary>
        /// Matches TOKEN_PRIVILEGES with exactly one LUID_AND_ATTRIBUTES entry; Pack = 1 keeps the
        /// 64-bit LUID directly after the count, so PrivilegeCount must stay 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokenPrivileges
        {
            public int PrivilegeCount;
            public long Luid;
            public int Attributes;
        }


        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokenPrivileges newst, int len, IntPtr prev, IntPtr relen);
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(int flg, int rea);


        public static bool ShutdownComputer()
        {
            TokenPrivileges tp;
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            OpenProcessToken(hproc, TokenAdjustPrivileges | TokenQuery, ref htok);

            tp.PrivilegeCount = 1;
            tp.Luid = 0;
            tp.Attributes = PrivilegeEnabled;

            // Fills tp.Luid with the local system's identifier for SeShutdownPrivilege; a null
            // host means the local machine.
            LookupPrivilegeValue(null, ShutdownPrivilegeName, ref tp.Luid);

            // Enables the privilege in the token, which ExitWindowsEx requires before it will shut
            // down. The previous state is not requested, so the buffer length is 0.
            AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);

            // Returns ExitWindowsEx's success flag; hung applications are forced closed,
            // responsive ones are not.
            return ExitWindowsEx(ExitPowerOff | ExitForceIfHung, 0);
        }
    }
}
