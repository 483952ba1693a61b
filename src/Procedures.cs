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
                    string Target = Path.Combine(Folder, Entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(Target));
                    if (Entry.Name != "")
                        Entry.ExtractToFile(Target, true);
                }
            }
        }
        #endregion
    }
}
