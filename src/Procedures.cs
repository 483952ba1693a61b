/*
 * Extracts a zip archive into a folder entry by entry, and throws on any entry whose resolved path
 * leaves that folder.
 */
using System.IO;
using System.IO.Compression;

namespace SyncInstaller
{
    public static class Procedures
    {
        #region Methods
        public static void DecompressToDirectory(string FileName, string Folder)
        {
            using (ZipArchive Archive = ZipFile.OpenRead(FileName))
            {
                foreach (ZipArchiveEntry Entry in Archive.Entries)
                {
                    string Target = Path.GetFullPath(Path.Combine(Folder, Entry.FullName.Replace(@"\", "/")));
                    // The trailing separator keeps a sibling such as Sync2 from passing for folder
                    // Sync; an entry ../x resolves beside the folder and throws, while earlier
                    // entries stay extracted.
                    if (!Target.StartsWith(Path.GetFullPath(Folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
                        throw new IOException("Extracting Zip entry would have resulted in a file outside the specified destination directory.");
                    Directory.CreateDirectory(Path.GetDirectoryName(Target));
                    // Directory entries have an empty Name, so only their folder is created.
                    if (Entry.Name != "")
                        Entry.ExtractToFile(Target, true);
                }
            }
        }
        #endregion
    }
}
