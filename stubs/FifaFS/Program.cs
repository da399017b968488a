// Stand-in for FifaFS, the outside archive tool that In Game > Import and Restore run, which is not
// to be had. It reads the command file named by its argument and carries out its lines in the
// working directory, printing a line for each thing it did. The commands and the archive layout
// (a zip) are the stand-in's own:
//   add ARCHIVE FILE   puts FILE into ARCHIVE, replacing a member of that name and making the
//                      archive when missing; a FILE that is not there is skipped
//   copy FILE PATH     copies FILE to PATH, making the folders
// Other lines are passed over.
using System;
using System.IO;
using System.IO.Compression;

namespace FifaFS
{
    static class Program
    {
        static void Main(string[] args)
        {
            foreach (string line in File.ReadAllLines(args[0]))
            {
                string[] word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (word.Length == 3 && word[0] == "add")
                {
                    if (!File.Exists(word[2]))
                    {
                        Console.WriteLine("skipped " + word[2] + ": not found");
                        continue;
                    }
                    using (ZipArchive archive = ZipFile.Open(word[1], ZipArchiveMode.Update))
                    {
                        ZipArchiveEntry old = archive.GetEntry(word[2]);
                        if (old != null)
                            old.Delete();
                        archive.CreateEntryFromFile(word[2], word[2]);
                    }
                    Console.WriteLine("added " + word[2] + " to " + word[1]);
                }
                else if (word.Length == 3 && word[0] == "copy")
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(word[2])));
                    File.Copy(word[1], word[2], true);
                    Console.WriteLine("copied " + word[1] + " to " + word[2]);
                }
            }
        }
    }
}
