/*
 * Command-line tool that asks the running media library application, through its iTunesLib
 * automation interface, to add one file to the library playlist, and reports success or failure on
 * standard output.
 */
using System;
using iTunesLib;

namespace AddToItunes
{
    internal class Program
    {
        static void Main(string[] args)
        {
            Console.Out.WriteLine("iTunes Library Tool 2.0");
            Console.Out.WriteLine("(C) 2007 Example Works Inc.");
            Console.Out.WriteLine("http://www.exampleworks.example");
            Console.Out.WriteLine("");
            
            // Only an exact, case-sensitive "-add" as the first argument goes on; anything else
            // prints usage.
            if (args.Length == 0 || args[0] != "-add")
            {
                Console.Out.WriteLine("Usage: AddToItunes -add <file>");
                return;
            }

            try {
                iTunesApp itunes = new iTunesApp();
                // With "-add" but no path, args[1] throws here, and the catch below reports
                // failure.
                IITOperationStatus op = itunes.LibraryPlaylist.AddFile(args[1]);
                // A null status from AddFile is treated as a failed add.
                if (op == null)
                {
                    Console.Out.WriteLine("Failed to add file to iTunes Library");
                }
                else
                {
                    Console.Out.WriteLine("Successfully added file to iTunes Library");
                }
            }
            catch (Exception) {
                // Every exception gets the same message, so a missing path and a library error
                // look alike.
                Console.Out.WriteLine("Failed to add file to iTunes Library");
            }
        }
    }
}
