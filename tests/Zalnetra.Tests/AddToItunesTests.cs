/*
 * Tests AddToItunes.exe from outside, as a separate mono process, and checks two things after each
 * run: the text it prints and the library text file it leaves under the given HOME. Run starts the
 * tool and returns its standard output. LibraryOf reads the file that LibraryPlaylistFile.AddFile
 * appends full paths to. NewFolder gives each test a fresh HOME, so one test's library never leaks
 * into another. One test covers a successful add. The other covers a missing file, a missing file
 * argument and no arguments at all, and checks that none of them writes the library.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Zalnetra.Tests
{
    public class AddToItunesTests
    {
        // Runs AddToItunes.exe as its callers do, with HOME in a fresh folder so the
        // iTunes stand-in's library is the test's own.
        internal static string Run(string home, params string[] args)
        {
            // The extra arguments are joined with single spaces and are not quoted, so a caller
            // that passes a path containing spaces must add the quotes itself, as the first test
            // does.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddToItunes.exe") + "\" " + string.Join(" ", args));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["HOME"] = home;
            // This variable is removed so that the tool's My Music folder is worked out from the
            // HOME set above, and not from a configuration folder inherited from the test runner.
            info.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            using (var process = Process.Start(info))
            {
                // All output is read before WaitForExit so that the child cannot block on a full
                // pipe while the test waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        internal static string LibraryOf(string home)
        {
            string library = Path.Combine(home, "Music", "iTunes", "iTunes Library.txt");
            // An empty string stands for a library that was never created, so a test can assert
            // that nothing was added.
            return File.Exists(library) ? File.ReadAllText(library) : "";
        }

        internal static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call makes a folder of
            // its own.
            string folder = Path.Combine(Path.GetTempPath(), "zalnetra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void AddsAnExistingFileToTheLibrary()
        {
            string home = NewFolder();
            string file = Path.Combine(home, "clip.mp4");
            File.WriteAllText(file, "video");

            Assert.Contains("Successfully added file to iTunes Library", Run(home, "-add", "\"" + file + "\""));
            Assert.Contains(file, LibraryOf(home));
        }

        [Fact]
        public void MissingFileOrArgumentsFail()
        {
            string home = NewFolder();
            // The first call names a file that does not exist; the second call gives "-add" with
            // no file. Both must print the failure line and leave the library empty. Only a call
            // with no arguments at all gets the usage text.
            Assert.Contains("Failed to add file to iTunes Library", Run(home, "-add", Path.Combine(home, "none.mp4")));
            Assert.Contains("Failed to add file to iTunes Library", Run(home, "-add"));
            Assert.Equal("", LibraryOf(home));
            Assert.Contains("Usage: AddToItunes -add <file>", Run(home));
        }
    }
}
