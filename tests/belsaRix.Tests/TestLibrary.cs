/*
 * Writes a tab-separated library file into a fresh temporary folder and points ITUNES_LIBRARY at
 * it, so program code that reads the library afterwards in this process sees these tracks. Helpers
 * add files beside it, read the rows back and point the variable at a file that does not exist.
 * The assembly attribute turns off xUnit's parallel runs because the environment variable and the
 * server are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace belsaRix.Tests
{
    // a library file for the iTunes stand-in in a folder of its own, made the current library
    public class TestLibrary
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets its own
        /// folder; the folder is not deleted here.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "belsaRixTest" + Guid.NewGuid().ToString("N"));

        public TestLibrary(params string[] tracks)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllLines(FilePath, tracks);
            // The variable is process-wide, so the most recently built library is the one in
            // effect.
            Environment.SetEnvironmentVariable("ITUNES_LIBRARY", FilePath);
        }

        public string FilePath
        {
            get { return Path.Combine(Folder, "library.tsv"); }
        }

        // name, artist, album artist, album, genre, track number, location, artwork
        public static string Track(string name, string artist, string album, string artwork = "")
        {
            // Example: Track("Harbour", "The Tide", "Salt Water") gives "Harbour\tThe Tide\t\tSalt
            // Water\t\t1\tHarbour.mp3\t", eight fields with empty album artist, genre and artwork.
            return string.Join("\t", name, artist, "", album, "", "1", name + ".mp3", artwork);
        }

        /// <summary>
        /// Overwrites any file of the same name and returns its full path.
        /// </summary>
        public string AddFile(string name, byte[] content)
        {
            File.WriteAllBytes(Path.Combine(Folder, name), content);
            return Path.Combine(Folder, name);
        }

        public string[][] Read()
        {
            // Split keeps trailing empty fields, so index 7 exists even when the artwork is empty.
            return File.ReadAllLines(FilePath).Select(l => l.Split('\t')).ToArray();
        }

        public byte[] ArtworkOf(string[] track)
        {
            // With an empty artwork field the path is the folder itself and the read throws.
            return File.ReadAllBytes(Path.Combine(Folder, track[7]));
        }

        public static void Missing()
        {
            // Points the library at a name in the temp folder that no test creates, for the error
            // paths.
            Environment.SetEnvironmentVariable("ITUNES_LIBRARY", Path.Combine(Path.GetTempPath(), "no-such-library.tsv"));
        }
    }
}
