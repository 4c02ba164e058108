using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zalnetra.Win32.Shell
{
    public class ShellFileOperation
    {
        // Fields
        public FileOperationType Operation = FileOperationType.Action2;
        public IntPtr OwnerWindow = IntPtr.Zero;
        public FileOpFlags Flags = FileOpFlags.Option16384 | FileOpFlags.Option8192 | FileOpFlags.Option64 | FileOpFlags.Option1;
        public string ProgressTitle = "";
        public string[] SourcePaths;
        public string[] TargetPaths;

        public Boolean Execute()
        {
            NativeMethods.SHFILEOPSTRUCT FileOp = new NativeMethods.SHFILEOPSTRUCT();
            FileOp.hwnd = OwnerWindow;
            FileOp.wFunc = (UInt32)Operation;
            string sSourceFiles = WinConvert(SourcePaths);
            string sDestFiles = WinConvert(TargetPaths);
            FileOp.pFrom = Marshal.StringToHGlobalUni(sSourceFiles);
            FileOp.pTo = Marshal.StringToHGlobalUni(sDestFiles);
            FileOp.fFlags = (ushort)Flags;
            FileOp.lpszProgressTitle = ProgressTitle;
            FileOp.fAnyOperationsAborted = 0;
            FileOp.hNameMappings = IntPtr.Zero;

            // Do the file ops.
            int retval = NativeMethods.SHFileOperation(ref FileOp);
            Marshal.FreeHGlobal(FileOp.pFrom);
            Marshal.FreeHGlobal(FileOp.pTo);

            NativeMethods.SHChangeNotify(0x7fffffff, 3, IntPtr.Zero, IntPtr.Zero);

            // Any problems?
            if (retval != 0)
                return false;

            // Did the user abort any of the operations?
            if (FileOp.fAnyOperationsAborted != 0)
                return false;

            // It worked
            return true;
        }

        private string WinConvert(string[] arrWinStrings)
        {
            string sRes = "";
            if (arrWinStrings == null)
                return "";

            for (int i = 0; i < arrWinStrings.Length; i++)
                sRes += arrWinStrings[i] + '\0';

            sRes += '\0';

            return sRes;
        }

        public enum ShellFolderStatus : int
        {
            Unspecified = 0,
            Primary = 1,
            Secondary = 2,
            Tertiary = 3,
            Quinary = 5,
            Senary = 6,
            Maximum = 255,
            Extended = 4096,
            Wide = 8192,
        }

        [FlagsAttribute()]
        public enum FileOpFlags : int
        {
            Option1 = 0x1,
            Option2 = 0x2,
            Option4 = 0x4,
            Option8 = 0x8,
            Option16 = 0x10,
            Option32 = 0x20,
            Option64 = 0x40,
            Option128 = 0x80,
            Option256 = 0x100,
            Option512 = 0x200,
            Option1024 = 0x400,
            Option2048 = 0x800,
            Option4096 = 0x1000,
            Option8192 = 0x2000,
            Option16384 = 0x4000,
            Option32768 = 0x8000,
        }

        /// <summary>
        /// Values that represent which file operation to perform
        /// </summary>
        public enum FileOperationType : int
        {
            Action1 = 0x1,
            Action2 = 0x2,
            Action3 = 0x3,
            Action4 = 0x4
        }

        [FlagsAttribute()]
        public enum ShellChangeEvents : uint
        {
            Event1 = 1u,
            Event2 = 2u,
            Event4 = 4u,
            Event8 = 8u,
            Event16 = 16u,
            Event32 = 32u,
            Event64 = 64u,
            Event128 = 128u,
            Event256 = 256u,
            Event512 = 512u,
            Event1024 = 1024u,
            Event2048 = 2048u,
            Event4096 = 4096u,
            Event8192 = 8192u,
            Event16384 = 16384u,
            Event32768 = 32768u,
            Event65536 = 65536u,
            Event131072 = 131072u,
            Event262144 = 262144u,
            Event67108864 = 67108864u,
            Event134217728 = 134217728u,
            Event145439 = 145439u,
            Event201687520 = 201687520u,
            EventAll = 2147483647u,
            EventInterrupt = 2147483648u,
        }
    }
}
