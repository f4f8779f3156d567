/*
 * Runs the archive wrapper end to end: writes two small text files under a work directory, packs
 * both into an archive, closes it, reopens it and extracts one file. The wrapper works through
 * native objects that Main creates and passes by address. The exit code is 0 when the extracted
 * text equals its source and 1 otherwise.
 */
using System;
using System.IO;
using ApackManagedLib;

// Makes an archive of two files, closes it, opens it again and extracts one file:
//   mono ApackExample.exe <work directory>
static unsafe class Program
{
    static int Main(string[] args)
    {
        // With no argument the work directory is "apack-example" under the current directory.
        string dir = Path.GetFullPath(args.Length > 0 ? args[0] : "apack-example");
        string source = Path.Combine(dir, "in"), target = Path.Combine(dir, "out");
        string archiveFile = Path.Combine(dir, "example.apk");
        Directory.CreateDirectory(source);
        Directory.CreateDirectory(target);
        // The UTC timestamp makes each run's text unique, so a file left in "out" by an earlier
        // run cannot pass the final comparison.
        File.WriteAllText(Path.Combine(source, "~evt.dat"), "events " + DateTime.UtcNow.ToString("o"));
        File.WriteAllText(Path.Combine(source, "~task.dat"), "tasks " + DateTime.UtcNow.ToString("o"));

        // The wrapper leaves the native objects to its caller.
        CApackArchive archive = new CApackArchive();
        // The packager is built on the archive's address, and the wrapper gets all three addresses
        // below; these locals belong to Main, so the pointers stay valid for the whole using
        // block.
        CFilePackager packager = new CFilePackager(&archive);
        ARCHIVE_HEADER header = new ARCHIVE_HEADER();
        using (ApackManaged apack = new ApackManaged())
        {
            apack.m_pCApack = &archive;
            apack.m_pCFileP = &packager;
            apack.pArchiveHeader = &header;

            Console.WriteLine("CreateArchive {0}: {1}", archiveFile, apack.CreateArchive(archiveFile));
            foreach (string name in new[] { "~evt.dat", "~task.dat" })
                Console.WriteLine("AddFile {0}: {1}", name, apack.AddFile(Path.Combine(source, name), source));
            Console.WriteLine("Close: {0}", apack.Close());

            Console.WriteLine("OpenArchiveFile: {0}", apack.OpenArchiveFile(archiveFile));
            Console.WriteLine("ExtractFileFromArchive ~task.dat to {0}: {1}", target,
                apack.ExtractFileFromArchive("~task.dat", target));
            Console.WriteLine("Close: {0}", apack.Close());
        }

        string extracted = Path.Combine(target, "~task.dat");
        Console.WriteLine("Extracted ~task.dat: \"{0}\"", File.ReadAllText(extracted));
        // If no file was extracted, ReadAllText throws instead of returning 1.
        return File.ReadAllText(extracted) == File.ReadAllText(Path.Combine(source, "~task.dat")) ? 0 : 1;
    }
}
