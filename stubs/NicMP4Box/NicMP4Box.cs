// Stand-in for NicMP4Box.exe, which marks an iPod H.264 file with the iPod UUID atom:
// NicMP4Box -add <input> -ipod -new <output>. It copies the input to the output and hands on to
// AtomicParsley (--iPod-uuid) for the atom.
using System;
using System.Diagnostics;
using System.IO;

namespace NicMP4Box
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string input = null;
            string output = null;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "-add")
                    input = args[i + 1];
                if (args[i] == "-new")
                    output = args[i + 1];
            }
            if (input == null || output == null || !File.Exists(input))
            {
                Console.WriteLine("Usage: NicMP4Box -add <input> -ipod -new <output>");
                return 1;
            }
            File.Copy(input, output, true);
            Console.WriteLine("Adding iPod UUID to " + output);
            ProcessStartInfo info = new ProcessStartInfo("AtomicParsley", "\"" + output + "\" --DeepScan --iPod-uuid 1200 --overWrite");
            info.UseShellExecute = false;
            using (Process atomicParsley = Process.Start(info))
            {
                atomicParsley.WaitForExit();
                return atomicParsley.ExitCode;
            }
        }
    }
}
