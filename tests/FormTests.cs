/*
 * Drives the login and install windows through their named controls on real WinForms message
 * loops, with no user present. MessageBoxes answers message boxes with a timer. The timer must be
 * created before the click that opens them, because the click blocks until its modal box closes.
 * Install tests share one UpdateServer fixture, a local process serving one package, and each test
 * runs its window on a thread of its own through WithInstallWindow. One test instead serves a
 * hand-written HTTP reply through WebRequest.DefaultWebProxy. Parallel runs are off, because open
 * forms, the default proxy and environment variables are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyncInstaller.Tests
{
    // Answers every message box that opens while it lives, and keeps their texts.
    public class MessageBoxes : IDisposable
    {
        /// <summary>
        /// Texts of the answered boxes, in the order the timer found them.
        /// </summary>
        public readonly List<string> Texts = new List<string>();
        /// <summary>
        /// A WinForms timer ticks only while a message loop runs on the thread that created it,
        /// which here is the modal loop of the box itself; 200 ms is roughly how long a box waits.
        /// </summary>
        private readonly System.Windows.Forms.Timer Ticker = new System.Windows.Forms.Timer { Interval = 200 };

        public MessageBoxes(DialogResult Answer)
        {
            Ticker.Tick += (sender, e) =>
            {
                // ToList copies the list first, since answering a box closes it and changes
                // Application.OpenForms during the loop; every modal form is taken, not only
                // message boxes.
                foreach (Form Box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The text is read by reflection from a private field named msgbox_text, so
                    // this depends on the runtime's message box form having that field.
                    Texts.Add((string)Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box));
                    // Setting DialogResult on a modal form closes it, and the Show call that
                    // opened it returns this answer.
                    Box.DialogResult = Answer;
                }
            };
            Ticker.Start();
        }

        public void Dispose()
        {
            // Stops polling, so boxes opened later are no longer answered.
            Ticker.Dispose();
        }
    }

    // Starts the stand-in update server on a free port with one package, SmartSync, and points http_proxy at it.
    public class UpdateServer : IDisposable
    {
        /// <summary>
        /// The server process, which Dispose kills; the temporary setups folder and http_proxy are
        /// left as they are.
        /// </summary>
        private readonly Process Server;

        public UpdateServer()
        {
            // A fresh temporary setups root holds one package folder with a copy of the Setup stub
            // named DBConfig.exe, so the served zip holds just that file.
            string Setups = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(Setups, "SmartSync"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setup.exe"), Path.Combine(Setups, "SmartSync", "DBConfig.exe"));
            // Binding port 0 lets the system pick a free port, and the probe is released so the
            // server can bind that port.
            TcpListener Probe = new TcpListener(IPAddress.Loopback, 0);
            Probe.Start();
            int Port = ((IPEndPoint)Probe.LocalEndpoint).Port;
            Probe.Stop();
            // Runs the server under mono, with the port and the quoted root path as arguments.
            Server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer.exe") + "\" " + Port + " \"" + Setups + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The server prints its first line only after its listener has started, so this read
            // waits until requests can be served.
            Server.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
        }

        public void Dispose()
        {
            Server.Kill();
        }
    }

    public class LoginTests
    {
        /// <summary>
        /// Shows the window without a modal loop, so the test keeps control after Show.
        /// </summary>
        private static FrmLogin ShowLogin()
        {
            FrmLogin Login = new FrmLogin();
            Login.Show();
            return Login;
        }

        [Fact]
        public void AcceptedPasswordOpensInstallWindow()
        {
            FrmLogin Login = ShowLogin();
            Login.Controls["txtPassword"].Text = "<INSTALLER_PASSWORD>";
            ((Button)Login.Controls["BtnLogin"]).PerformClick();

            // Single fails unless exactly one visible install window is open.
            FrmInstall Install = Application.OpenForms.OfType<FrmInstall>().Single(f => f.Visible);
            Assert.Equal("User: Pribelio", Install.LblLoginUser.Text);
            Assert.False(Login.Visible);
            Install.Close();
            // Closing the install window is expected to dispose the hidden login window as well.
            Assert.True(Login.IsDisposed);
        }

        [Fact]
        public void WrongPasswordShowsMessageAndEmptiesBoxes()
        {
            FrmLogin Login = ShowLogin();
            Login.Controls["txtUserID"].Text = "Pribelio";
            Login.Controls["txtPassword"].Text = "wrong";
            using (MessageBoxes Boxes = new MessageBoxes(DialogResult.OK))
            {
                ((Button)Login.Controls["BtnLogin"]).PerformClick();
                // Exactly one box is expected, with exactly this text.
                Assert.Equal(new[] { "Invalid User or Password" }, Boxes.Texts);
            }
            // Both boxes are expected to be cleared after the failed attempt, while the login
            // window stays shown.
            Assert.Equal("", Login.Controls["txtUserID"].Text);
            Assert.Equal("", Login.Controls["txtPassword"].Text);
            Assert.True(Login.Visible);
            Login.Dispose();
        }

        [Fact]
        public void ExitAnsweredYesClosesLoginWindow()
        {
            FrmLogin Login = ShowLogin();
            using (MessageBoxes Boxes = new MessageBoxes(DialogResult.Yes))
            {
                ((Button)Login.Controls["BtnExit"]).PerformClick();
                Assert.Equal(new[] { "Do you Want Close From Application ?." }, Boxes.Texts);
            }
            Assert.True(Login.IsDisposed);
        }
    }

    public class InstallTests : IClassFixture<UpdateServer>
    {
        // Each test has a window and a thread of its own: Application.Exit() ends every later message loop of its thread.
        private static void WithInstallWindow(Action<FrmInstall> Test)
        {
            Exception Failure = null;
            // The worker keeps the test's exception, and the calling thread rethrows it after Join
            // with its original stack trace, so xUnit reports the failure.
            Thread Worker = new Thread(() =>
            {
                // using disposes the window when the test ends, whether or not the test closed it.
                using (FrmInstall Install = new FrmInstall())
                {
                    try
                    {
                        Install.Show();
                        Test(Install);
                    }
                    catch (Exception ex)
                    {
                        Failure = ex;
                    }
                }
            });
            Worker.Start();
            Worker.Join();
            if (Failure != null)
                ExceptionDispatchInfo.Capture(Failure).Throw();
        }

        private static void Choose(FrmInstall Install, string Sync)
        {
            ((ComboBox)Install.Controls["cmbSync"]).SelectedItem = Sync;
        }

        [Theory]
        [InlineData("IXRAZOSync", @"D:\PribelioIxrazo", "WebSync")]
        [InlineData("BridaDorDDP", @"D:\BridaDorDDP", "")]
        public void ChoosingSynchronizerSetsFolderAndDevID(string Sync, string Folder, string DevID)
        {
            WithInstallWindow(Install =>
            {
                Choose(Install, Sync);
                Assert.Equal(Folder, Install.Controls["txtInstallerFolder"].Text);
                Assert.Equal(DevID, Install.Controls["txtDevID"].Text);
            });
        }

        [Fact]
        public void InstallUnpacksPackageIntoFolder()
        {
            WithInstallWindow(Install =>
            {
                // A new folder name that does not exist yet, so the install has to create it.
                string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Choose(Install, "SmartSync");
                Install.Controls["txtInstallerFolder"].Text = Folder;
                ((Button)Install.Controls["BtnInstall"]).PerformClick();

                // Only the package's file is expected at the top of the folder, with no downloaded
                // zip left beside it, and a finished install is expected to dispose its window.
                Assert.Equal(new[] { "DBConfig.exe" }, Directory.GetFiles(Folder).Select(Path.GetFileName));
                Assert.True(Install.IsDisposed);
            });
        }

        [Fact]
        public void InstallWithoutPackageShowsDownloadingFailed()
        {
            WithInstallWindow(Install =>
            {
                // The fixture's setups root has no folder by this name, so the server answers 404.
                Choose(Install, "PribelioMTD");
                Install.Controls["txtInstallerFolder"].Text = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Button BtnInstall = (Button)Install.Controls["BtnInstall"];
                using (MessageBoxes Boxes = new MessageBoxes(DialogResult.OK))
                {
                    BtnInstall.PerformClick();
                    // Only the last box is checked, so other boxes may come before the download
                    // failure.
                    Assert.Equal("Downloading Failed.", Boxes.Texts.Last());
                }
                // The install button is expected to be enabled again after the failure.
                Assert.True(BtnInstall.Enabled);
            });
        }

        [Fact]
        public void InstallWithoutSynchronizerOrWithFolderThatCannotBeMadeKeepsInstallEnabled()
        {
            WithInstallWindow(Install =>
            {
                // No synchronizer is chosen and no MessageBoxes is active, so a box opened here
                // would block the test; the click is expected to open none.
                Install.Controls["txtInstallerFolder"].Text = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Button BtnInstall = (Button)Install.Controls["BtnInstall"];
                BtnInstall.PerformClick();
                Assert.True(BtnInstall.Enabled);

                Choose(Install, "SmartSync");
                // GetTempFileName creates a file, so no folder can be made beneath it.
                Install.Controls["txtInstallerFolder"].Text = Path.Combine(Path.GetTempFileName(), "SmartSync");
                using (MessageBoxes Boxes = new MessageBoxes(DialogResult.OK))
                {
                    BtnInstall.PerformClick();
                    Assert.Single(Boxes.Texts);
                }
                Assert.True(BtnInstall.Enabled);
            });
        }

        [Fact]
        public void InstallKeepsServerFileNameInsideFolder()
        {
            // An update server that names its package with a parent-folder segment; its data is no zip, so it stays.
            string Parent = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Port 0 lets the system pick a free port; the thread below answers a single
            // connection only.
            TcpListener Server = new TcpListener(IPAddress.Loopback, 0);
            Server.Start();
            new Thread(() =>
            {
                using (TcpClient Client = Server.AcceptTcpClient())
                {
                    StreamReader Reader = new StreamReader(Client.GetStream());
                    // Reads request lines up to the blank line that ends the headers; a null at
                    // the end of the stream also stops the loop.
                    while (!string.IsNullOrEmpty(Reader.ReadLine())) { }
                    // Content-Length 4 matches the four bytes of Data.
                    byte[] Reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Disposition: attachment; filename=..\\Outside.zip\r\nContent-Length: 4\r\nConnection: close\r\n\r\nData");
                    Client.GetStream().Write(Reply, 0, Reply.Length);
                }
            }).Start();
            IWebProxy Proxy = WebRequest.DefaultWebProxy;
            // This test reaches its server through the default proxy rather than http_proxy; the
            // earlier proxy is restored in finally, even when the test fails.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)Server.LocalEndpoint).Port);
            try
            {
                WithInstallWindow(Install =>
                {
                    Choose(Install, "SmartSync");
                    Install.Controls["txtInstallerFolder"].Text = Path.Combine(Parent, "SmartSync");
                    // Answers any box the install opens.
                    using (new MessageBoxes(DialogResult.OK))
                    {
                        ((Button)Install.Controls["BtnInstall"]).PerformClick();
                    }
                });
            }
            finally
            {
                WebRequest.DefaultWebProxy = Proxy;
                Server.Stop();
            }
            // Parent is expected to hold only the chosen folder, so the ..\ in the server's name
            // did not place the file beside it; the file keeps the name part alone.
            Assert.Equal(new[] { "SmartSync" }, Directory.GetFileSystemEntries(Parent).Select(Path.GetFileName));
            Assert.True(File.Exists(Path.Combine(Parent, "SmartSync", "Outside.zip")));
        }

        [Fact]
        public void CancelAnsweredYesClosesInstallWindow()
        {
            WithInstallWindow(Install =>
            {
                using (MessageBoxes Boxes = new MessageBoxes(DialogResult.Yes))
                {
                    ((Button)Install.Controls["BtnCancel"]).PerformClick();
                    Assert.Equal(new[] { "Do you want exit from Installer ?." }, Boxes.Texts);
                }
                // Answered Yes, the window is expected to close and dispose itself.
                Assert.True(Install.IsDisposed);
            });
        }
    }
}
