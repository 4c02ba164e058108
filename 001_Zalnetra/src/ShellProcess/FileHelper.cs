using System;
using System.IO;

namespace Zalnetra.ShellProcess
{
    /// <summary>
    /// This class manages the entire OS handler
    /// </summary>
    class FileHelper
    {
        // Here we will copy the desired file
        public static void CopyFile(string sourcePath, string destinationPath)
        {
            File.Copy(sourcePath, destinationPath);
        }

        // Here we will get the files depending the given path
        public static string[] GetFiles(string path)
        {
            return Directory.GetFiles(path);
        }

        // Here we will determine whether the given file exists in OS
        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        // Here we will determine wheter the given directory exists in OS
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        // This method creates a directory on the OS
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        // This method returns the "My Documents" folder.
        public static string GetPersonalFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
    }
}
