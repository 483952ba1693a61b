// Stand-in for a synchronizer's setup program (DBConfig.exe, IxrazoSync.exe): it only tells that it was started.
using System;
using System.IO;
using System.Reflection;

namespace SyncInstaller.Stubs
{
    static class Program
    {
        static void Main()
        {
            string Location = Assembly.GetEntryAssembly().Location;
            Console.WriteLine(Path.GetFileName(Location) + " started in " + Path.GetDirectoryName(Location));
        }
    }
}
