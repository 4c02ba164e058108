// Stand-in for the iTunes COM library (iTunesLib), which needs iTunes on Windows.
// Only the members AddToItunes calls. The library it keeps is a text file, one full
// path a line: <My Music>/iTunes/iTunes Library.txt (under Mono: $HOME/Music/...).
using System;
using System.IO;

namespace iTunesLib
{
    public interface IITOperationStatus
    {
    }

    public interface IITLibraryPlaylist
    {
        IITOperationStatus AddFile(string filePath);
    }

    public class iTunesApp
    {
        public IITLibraryPlaylist LibraryPlaylist
        {
            get { return new LibraryPlaylistFile(); }
        }
    }

    internal class LibraryPlaylistFile : IITLibraryPlaylist, IITOperationStatus
    {
        public static string LibraryPath
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic, Environment.SpecialFolderOption.Create), "iTunes"), "iTunes Library.txt");
            }
        }

        public IITOperationStatus AddFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(LibraryPath));
            File.AppendAllText(LibraryPath, Path.GetFullPath(filePath) + Environment.NewLine);
            return this;
        }
    }
}
