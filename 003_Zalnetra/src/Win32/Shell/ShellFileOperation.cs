/*
 * Wraps the Windows SHFileOperation call to copy, move, delete or rename files. Callers set the
 * public fields and then call Execute. Execute packs the paths into the double-null-terminated
 * lists the API expects, places them in unmanaged memory that it frees after the call, and then
 * notifies the shell of changes. The nested enums mirror the numeric values the shell API uses for
 * operations, flags and change events.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zalnetra.Win32.Shell
{
    public class ShellFileOperation
    {
        // Fields
        public FileOperationType Operation = FileOperationType.Copy;
        public IntPtr OwnerWindow = IntPtr.Zero;
        /// <summary>
        /// MultiDestFiles pairs each source with the target at the same index, so TargetPaths
        /// should line up with SourcePaths. AllowUndo lets the shell undo the change.
        /// </summary>
        public FileOpFlags Flags = FileOpFlags.WantNukeWarning | FileOpFlags.NoConnectedElements | FileOpFlags.AllowUndo | FileOpFlags.MultiDestFiles;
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
            // Both path lists are copied to unmanaged memory allocated here and released right
            // after the call.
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

            // Tells the shell to refresh its view of all items, whether or not the operation
            // succeeded.
            NativeMethods.SHChangeNotify((int)ShellChangeEvents.AllEvents, (uint)ShellFolderStatus.DWord, IntPtr.Zero, IntPtr.Zero);

            // Any problems?
            if (retval != 0)
                return false;

            // Did the user abort any of the operations?
            if (FileOp.fAnyOperationsAborted != 0)
                return false;

            // It worked
            return true;
        }

        /// <summary>
        /// Puts a null after each path and one more at the end, so {a, b} becomes a\0b\0\0. A null
        /// array gives an empty string.
        /// </summary>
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
            IdList = 0,
            PathA = 1,
            PrinterA = 2,
            DWord = 3,
            PathW = 5,
            PrinterW = 6,
            Type = 255,
            Flush = 4096,
            FlushNoWait = 8192,
        }

        [FlagsAttribute()]
        public enum FileOpFlags : int
        {
            MultiDestFiles = 0x1,
            ConfirmMouse = 0x2,
            Silent = 0x4,
            RenameOnCollision = 0x8,
            NoConfirmation = 0x10,
            WantMappingHandle = 0x20,
            AllowUndo = 0x40,
            FilesOnly = 0x80,
            SimpleProgress = 0x100,
            NoConfirmMkDir = 0x200,
            NoErrorUI = 0x400,
            NoCopySecurityAttribs = 0x800,
            NoRecursion = 0x1000,
            NoConnectedElements = 0x2000,
            WantNukeWarning = 0x4000,
            NoRecurseReparse = 0x8000,
        }

        /// <summary>
        /// Values that represent which file operation to perform
        /// </summary>
        public enum FileOperationType : int
        {
            Move = 0x1,
            Copy = 0x2,
            Delete = 0x3,
            Rename = 0x4
        }

        [FlagsAttribute()]
        public enum ShellChangeEvents : uint
        {
            RenameItem = 1u,
            Create = 2u,
            Delete = 4u,
            MkDir = 8u,
            RmDir = 16u,
            MediaInserted = 32u,
            MediaRemoved = 64u,
            DriveRemoved = 128u,
            DriveAdd = 256u,
            NetShare = 512u,
            NetUnshare = 1024u,
            Attributes = 2048u,
            UpdateDir = 4096u,
            UpdateItem = 8192u,
            ServerDisconnect = 16384u,
            UpdateImage = 32768u,
            DriveAddGui = 65536u,
            RenameFolder = 131072u,
            FreeSpace = 262144u,
            ExtendedEvent = 67108864u,
            AssociationChanged = 134217728u,
            DiskEvents = 145439u,
            GlobalEvents = 201687520u,
            AllEvents = 2147483647u,
            Interrupt = 2147483648u,
        }
    }
}
