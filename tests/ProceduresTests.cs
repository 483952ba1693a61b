/*
 * Builds small zip archives in fresh temporary folders and checks DecompressToDirectory. An entry
 * in a subfolder must replace a longer earlier file completely, and an entry that climbs out of
 * the folder must throw without writing outside it.
 */
using System.IO;
using System.IO.Compression;
using Xunit;

namespace SyncInstaller.Tests
{
    public class ProceduresTests
    {
        [Fact]
        public void DecompressKeepsSubFoldersAndReplacesEarlierFiles()
        {
            string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(Folder, "Data"));
            // Longer than the new text, so a file that was only written over without truncation
            // would keep a tail.
            File.WriteAllText(Path.Combine(Folder, "Data", "Sync.config"), "earlier install, longer than the new one");
            string ZipName = Path.Combine(Folder, "Setup.zip");
            using (ZipArchive Archive = ZipFile.Open(ZipName, ZipArchiveMode.Create))
            {
                using (StreamWriter Writer = new StreamWriter(Archive.CreateEntry("Data/Sync.config").Open()))
                {
                    Writer.Write("new");
                }
            }

            // The zip lies inside the target folder, and no entry has its name, so it is not
            // touched.
            Procedures.DecompressToDirectory(ZipName, Folder);

            Assert.Equal("new", File.ReadAllText(Path.Combine(Folder, "Data", "Sync.config")));
        }

        [Fact]
        public void DecompressRefusesEntryOutsideFolder()
        {
            string Parent = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string Folder = Path.Combine(Parent, "Sync");
            Directory.CreateDirectory(Folder);
            string ZipName = Path.Combine(Folder, "Setup.zip");
            using (ZipArchive Archive = ZipFile.Open(ZipName, ZipArchiveMode.Create))
            {
                // This entry is empty, but its name is not, so only the path check keeps it from
                // being written into Parent.
                Archive.CreateEntry("../Outside.txt");
            }

            Assert.Throws<IOException>(() => Procedures.DecompressToDirectory(ZipName, Folder));
            Assert.False(File.Exists(Path.Combine(Parent, "Outside.txt")));
        }
    }
}
