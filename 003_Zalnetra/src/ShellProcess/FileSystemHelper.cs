using System;
using System.IO;

namespace Zalnetra.ShellProcess
{
    /// <summary>
    /// Static wrappers over System.IO used for copying, deleting, listing and inspecting files,
    /// directories and drives.
    /// </summary>
    class FileSystemHelper
    {
        public static void CopyFile(string fileSource,string fileDestination)
        {
            // File.Copy without the overwrite flag throws an IOException if fileDestination
            // already exists.
            File.Copy(fileSource, fileDestination);
        }

        public static void DeleteFile(string fileSource)
        {
            File.Delete(fileSource);
        }

        /// <summary>
        /// ext is used as a search pattern such as "*.txt" and only the top level of dirSource is
        /// searched.
        /// </summary>
        public static string[] FindFiles(string dirSource, string ext)
        {
            return Directory.GetFiles(dirSource, ext);
        }



        public static string GetBaseName(string dirSource)
        {
            return Path.GetFileNameWithoutExtension(dirSource);
        }


        public static string GetFileName(string dirSource)
        {
            return Path.GetFileName(dirSource);
        }

        public static string GetFileExtension(string dirSource)
        {
            return Path.GetExtension(dirSource);
        }

        public static string GetDirectoryPath(string dirSource)
        {
            return (Path.GetDirectoryName(dirSource));
        }

        public static bool DirectoryExists(string dirSource)
        {
            if (!Directory.Exists(dirSource))
            {
                return false;
            }

            return true;
        }

        public static string[] ListFiles(string dirSource)
        {
            return Directory.GetFiles(dirSource);

        }
        public static void EnsureDirectory(string dirSource)
        {
            // CreateDirectory also creates missing parent folders and does nothing if the
            // directory already exists.
            Directory.CreateDirectory(dirSource);
        }

  

        public static double GetDriveFreeSpace(string root)
        {
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo d in drives)
            {
                // The match is exact string equality against the drive name, so root must be given
                // as, for example, "C:\" on Windows.
                if (d.Name == root)
                {
                    if (d.IsReady == true)                    
                        return d.AvailableFreeSpace;                    
                }
            }
            // An unknown or not-ready drive yields 0, the same result as a full drive.
            return 0;

        }

        /// <summary>
        /// Returns the formatted size in element 0 and the creation time in element 1.
        /// </summary>
        public static string[] GetFileSizeAndTime(String file)
        {
            string[] info = new string[2];
            FileInfo Finfo = new FileInfo(file);
            long FilesSize = Finfo.Length;
            DateTime Cdate = Finfo.CreationTime;

            info[0]=FormatFileSize(FilesSize);
            // The short date and time use the current culture's formats.
            info[1] = Cdate.ToShortDateString() + " " + Cdate.ToShortTimeString();

            return info;
        }

        public static bool FileExists(string file)
        {
            return File.Exists(file);
        }

                          
        public static double GetFileSize(string file)
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(file);
            double size = fileInfo.Length;

            return size;
        }

        /// <summary>
        /// Integer division truncates, so 1535 bytes gives "1 KB" and 5242880 bytes gives "5 MB".
        /// </summary>
        private static string FormatFileSize(long FileSize)
        {
            string TotalSize = "";
            // A new NumberFormatInfo uses invariant-style symbols, so "n" produces a comma group
            // separator and a ".00" suffix.
            System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
            long s = 0;
            long ss = 0;
          

            // Any nonzero size under 1024 bytes is rounded up to "1 KB", and 0 bytes gives "0 KB".
            if (FileSize < 1024)
            {
                if (FileSize == 0)
                {
                    TotalSize = "0";
                }
                else
                {
                    TotalSize = "1";
                }
            }
            else
            {
                s = (FileSize / 1024);
                TotalSize = s.ToString("n", nfi);
                // A long value always formats with ".00", so removing it leaves the whole number,
                // for example "2,048".
                TotalSize = TotalSize.Replace(".00", "");

                if (FileSize >= 1048576)
                {
                    // This divides the truncated kilobyte count s rather than the byte count, so
                    // 1048576 bytes gives 1024 KB and then 1 MB.
                    ss = (s / 1024);
                    TotalSize = ss.ToString("n", nfi);
                    TotalSize = TotalSize.Replace(".00", "");
                    return TotalSize + " MB";
                }

            }


            return TotalSize + " KB";
        }
     
      

    }
}
