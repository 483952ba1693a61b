// Stand-in for the synchronizers' update server (appversion.*-updates.example), reached through http_proxy.
// Usage: UpdateServer.exe [port, default 8090] [setups root, default stubs/UpdateServer/setups]
// GET /api/Services/DownloadSetup?SyncName=X answers the folder X of the setups root, zipped at request time.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;

namespace SyncInstaller.Stubs
{
    static class Program
    {
        static void Main(string[] args)
        {
            string Port = args.Length > 0 ? args[0] : "8090";
            string Root = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "setups");
            HttpListener Listener = new HttpListener();
            Listener.Prefixes.Add("http://*:" + Port + "/");
            Listener.Start();
            Console.WriteLine("Update server on port " + Port + ", setups in " + Path.GetFullPath(Root));
            while (true)
            {
                HttpListenerContext Context = Listener.GetContext();
                string SyncName = Context.Request.QueryString["SyncName"] ?? "";
                string Folder = Path.Combine(Root, SyncName);
                HttpListenerResponse Response = Context.Response;
                if (Context.Request.Url.AbsolutePath == "/api/Services/DownloadSetup" && SyncName != "" && Directory.Exists(Folder))
                {
                    string ZipName = Path.GetTempFileName();
                    File.Delete(ZipName);
                    ZipFile.CreateFromDirectory(Folder, ZipName);
                    byte[] Data = File.ReadAllBytes(ZipName);
                    File.Delete(ZipName);
                    Response.ContentType = "application/zip";
                    Response.AddHeader("Content-Disposition", "attachment; filename=" + SyncName + ".zip");
                    Response.ContentLength64 = Data.Length;
                    Response.OutputStream.Write(Data, 0, Data.Length);
                }
                else
                {
                    Response.StatusCode = 404;
                    Response.ContentLength64 = 0;
                }
                Response.Close();
                Console.WriteLine(Context.Request.Url + " " + Response.StatusCode);
            }
        }
    }
}
