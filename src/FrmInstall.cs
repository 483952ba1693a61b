/*
 * A Windows Forms window that downloads one of several setup packages over HTTP, unpacks it into a
 * chosen folder and starts a program from it with elevation. Choosing an entry in the sync list
 * sets a default folder under D:\. For one entry it also sets a fixed device ID. The browse button
 * replaces the folder with a picked path plus the same per-entry subfolder name. The install
 * button makes sure the folder exists, then picks one of five download methods by the entry's
 * text. Each method runs the same steps and returns false on failure, so the handler can warn and
 * turn the button back on.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace SyncInstaller
{
    public class FrmInstall : Form
    {
        /// <summary>
        /// Filled in by the login form from its user-ID box before this form is shown.
        /// </summary>
        public string UserID ;
        #region Variables
        private TextBox txtInstallerFolder;
        private Label LblInstallationDirectory;
        private Button BtnBrowse;
        private Label LblDevId;
        private Button BtnInstall;
        private Button BtnCancel;
        private TextBox txtVersion;
        private Label LblVersion;
        private TextBox txtDevID;
        private ComboBox cmbSync;
        private Label LblSync;
        private FolderBrowserDialog PribelioFolder;
        /// <summary>
        /// Public so the login form can write the signed-in user text into it.
        /// </summary>
        public Label LblLoginUser;

        private IContainer components = null;
        #endregion
        public FrmInstall()
        {
            InitializeComponent();
        }
        #region Events
        /// <summary>
        /// Asks before quitting: Yes closes this form and ends the message loop, No puts focus back
        /// on the device ID box. Esc also runs this handler, because the designer makes this button
        /// the form's CancelButton.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult Result;
            Result = MessageBox.Show(this, "Do you want exit from Installer ?."
                    , "IXRAZO Installer", MessageBoxButtons.YesNo
                    , MessageBoxIcon.Question
                    , MessageBoxDefaultButton.Button1);
            if (Result == DialogResult.Yes)
            {
                this.Close();
                Application.Exit();
            }
            else
                txtDevID.Focus();
        }
        /// <summary>
        /// Needs a non-empty folder and a chosen entry, otherwise it only turns the button back on.
        /// The button is disabled first so a second click cannot start another download, and every
        /// early exit or failed download enables it again. On success the download method has
        /// already started the installed program and called Application.Exit, so nothing else
        /// happens here.
        /// </summary>
        private void BtnInstall_Click(object sender, EventArgs e)
        {
            BtnInstall.Enabled = false;
            if (txtInstallerFolder.Text.Length > 0 && cmbSync.SelectedItem != null)
            {
                try
                {
                    // Creating the folder can fail on a bad path, a missing drive or denied
                    // access. The message is shown, the button is restored and no download starts.
                    if (!Directory.Exists(txtInstallerFolder.Text)) Directory.CreateDirectory(txtInstallerFolder.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    BtnInstall.Enabled = true;
                    return;
                }
                // The text tests must match the list items exactly. A new list item needs a branch
                // here, a folder name in both folder mappings and its own download method.
                if (cmbSync.SelectedItem.ToString() == "PribelioMTD")
                {
                    if (!DownloadMTDSetup())
                    {
                        MessageBox.Show("Downloading Failed."
                                        , "Installer"
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning);
                        BtnInstall.Enabled = true;
                    }
                }
                else if (cmbSync.SelectedItem.ToString() == "IXRAZOSync")
                {
                    if (!DownloadSetup())
                    {
                        MessageBox.Show("Downloading Failed."
                                        , "Installer"
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning);
                        BtnInstall.Enabled = true;
                    }
                }
                else if (cmbSync.SelectedItem.ToString() == "BridaDorDDP")
                {
                    if (!DownloadBridadorDDPSetup())
                    {
                        MessageBox.Show("Downloading Failed."
                                        , "Installer"
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning);
                        BtnInstall.Enabled = true;
                    }
                }
                else if (cmbSync.SelectedItem.ToString() == "SmartSync")
                {
                    if (!DownloadSmartSync())
                    {
                        MessageBox.Show("Downloading Failed."
                                        , "Installer"
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning);
                        BtnInstall.Enabled = true;
                    }
                }
                else if (cmbSync.SelectedItem.ToString() == "BridaDorSync")
                {
                    if (!DownloadBridadorSync())
                    {
                        MessageBox.Show("Downloading Failed."
                                        , "Installer"
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning);
                        BtnInstall.Enabled = true;
                    }
                }
                else
                {
                    if (MessageBox.Show("Synchronizer installed successfully."
                                  , "Installer"
                                  , MessageBoxButtons.OK
                                  , MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        Close();
                        Application.Exit();
                    }
                }
            }
            else
                BtnInstall.Enabled = true;
        }

       
        /// <summary>
        /// Shows the folder picker and appends the per-entry subfolder name unless the picked path
        /// already ends with it, then creates that folder. Example: picking C:\Apps while the entry
        /// maps to Foo gives C:\Apps\Foo, and picking C:\Apps\Foo keeps it as it is.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            // Turned on here so the install button is usable after browsing, even if the dialog is
            // cancelled.
            BtnInstall.Enabled = true;
            PribelioFolder.ShowDialog();
            // Convert.ToString turns a null selection into an empty string, so with nothing chosen
            // the default name stays. This mapping must stay the same as the one in
            // cmbSync_SelectedIndexChanged.
            string strFolder= "PribelioIxrazo";
            if (Convert.ToString(cmbSync.SelectedItem) == "PribelioMTD")
                strFolder = "PribelioMTD";
            else if (Convert.ToString(cmbSync.SelectedItem) == "SmartSync")
                strFolder = "SmartSync";
            else if (Convert.ToString(cmbSync.SelectedItem) == "BridaDorSync")
                strFolder = "BridaDorSync";
            else if (Convert.ToString(cmbSync.SelectedItem) == "IXRAZOSync")
                strFolder = "PribelioIxrazo";
            else if (Convert.ToString(cmbSync.SelectedItem) == "BridaDorDDP")
                strFolder = "BridaDorDDP";

            // While no folder has been chosen, SelectedPath is empty and the text box keeps its
            // current value.
            if (PribelioFolder.SelectedPath != "")
            {
                if (!PribelioFolder.SelectedPath.EndsWith(strFolder))
                    txtInstallerFolder.Text = PribelioFolder.SelectedPath + "\\" + strFolder;
                else
                    txtInstallerFolder.Text = PribelioFolder.SelectedPath;

                // A creation failure is only reported. The path stays in the box, and the install
                // handler tries to create it again.
                try
                {
                    if (!Directory.Exists(txtInstallerFolder.Text))
                    {
                        Directory.CreateDirectory(txtInstallerFolder.Text);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        #endregion
        #region Methods
        /// <summary>
        /// Removes every file and every subfolder tree inside the install folder but keeps the
        /// folder itself. The first error stops the removal at that point and is shown in a message
        /// box.
        /// </summary>
        private bool DeleteSetup()
        {
            bool Result = false;
            try
            {
                DirectoryInfo Directory = new DirectoryInfo(txtInstallerFolder.Text);
                foreach (FileInfo File in Directory.GetFiles())
                {
                    File.Delete();
                }
                foreach (DirectoryInfo Folder in Directory.GetDirectories())
                {
                    Folder.Delete(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return Result;
        }
        /// <summary>
        /// Fetches the package for the entry whose device ID is forced to a fixed value. It saves
        /// the file named by Content-Disposition into the install folder, unpacks it there, deletes
        /// the archive, then starts the executable it finds with elevation and exits the
        /// application. Returns true once the archive is saved, even if no executable is found.
        /// Returns false when the header carries no file name, the save fails or any step throws.
        /// </summary>
        private bool DownloadSetup()
        {
            bool Result = false;
            try
            {
                // Overwrites whatever was typed, so the query always carries this fixed device ID.
                txtDevID.Text = "WebSync";
                Cursor.Current = Cursors.WaitCursor;
                string url = "http://appversion.primary-updates.example/api/Services/DownloadSetup?DeveloperID=" + txtDevID.Text + "&version=" + "" + "&SyncName=IXRAZO-WebSync";
                PatientWebClient client = new PatientWebClient();
                byte[] Data = client.DownloadData(url);

                // A missing header becomes an empty string, so the search below finds nothing and
                // the method returns false.
                string disp = client.ResponseHeaders["Content-Disposition"] ?? string.Empty;
                string token = @"filename=";
                // Example: "attachment; filename=setup.zip" yields the text after the last
                // "filename=", which is setup.zip. Turning backslashes into slashes lets
                // Path.GetFileName drop any directory part, so the file is written straight into
                // the install folder.
                int startIndex = disp.LastIndexOf(token, System.StringComparison.OrdinalIgnoreCase);
                if (startIndex > -1)
                {
                    string filename = Path.GetFileName(disp.Substring(startIndex + token.Length).Replace(@"\", "/"));
                    filename = txtInstallerFolder.Text + @"\" + filename;
                    Result = SaveData(filename, Data);
                    if (Result)
                    {
                        // The archive is unpacked into the same folder and then deleted, so only
                        // its contents remain.
                        Procedures.DecompressToDirectory(filename, txtInstallerFolder.Text);
                        File.Delete(filename);
                        Cursor.Current = Cursors.Default;
                        // Searches only the top level of the install folder. If the executable is
                        // absent, nothing is started but the method still returns true.
                        string appPath = Directory.GetFiles(txtInstallerFolder.Text, "IxrazoSync.exe").Length != 0 ? Directory.GetFiles(txtInstallerFolder.Text, "IxrazoSync.exe")[0] : "";
                        if (appPath.Trim() != "")
                        {

                            ProcessStartInfo startInfo = new ProcessStartInfo(appPath);
                            // The runas verb asks Windows to start the program elevated. It works
                            // through the default shell execution of ProcessStartInfo.
                            startInfo.Verb = "runas";
                            Process.Start(startInfo);
                            // Exit is only requested here; the method still returns true to its
                            // caller.
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Result = false;
            }
            return Result;
        }
        /// <summary>
        /// Same steps as DownloadSetup, but it sends the device ID as typed and starts DBConfig.exe
        /// from the unpacked folder.
        /// </summary>
        private bool DownloadMTDSetup()
        {
            bool Result = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The device ID box uppercases typed text, so the ID goes into the query in
                // capitals.
                string url = "http://appversion.primary-updates.example/api/Services/DownloadSetup?DeveloperID=" + txtDevID.Text + "&version=" + "" + "&SyncName=PribelioMTD";
               
                PatientWebClient client = new PatientWebClient();

                byte[] Data = client.DownloadData(url);

                string disp = client.ResponseHeaders["Content-Disposition"] ?? string.Empty;
                string token = @"filename=";
                int startIndex = disp.LastIndexOf(token, System.StringComparison.OrdinalIgnoreCase);
                if (startIndex > -1)
                {
                    string filename = Path.GetFileName(disp.Substring(startIndex + token.Length).Replace(@"\", "/"));
                    filename = txtInstallerFolder.Text + @"\" + filename;
                    Result = SaveData(filename, Data);
                    if (Result)
                    {
                        Procedures.DecompressToDirectory(filename, txtInstallerFolder.Text);
                        File.Delete(filename);
                        Cursor.Current = Cursors.Default;

                        string appPath = Directory.GetFiles(txtInstallerFolder.Text, "DBConfig.exe").Length != 0 ? Directory.GetFiles(txtInstallerFolder.Text, "DBConfig.exe")[0] : "";
                        if (appPath.Trim() != "")
                        {

                            ProcessStartInfo startInfo = new ProcessStartInfo(appPath);
                            startInfo.Verb = "runas";
                            Process.Start(startInfo);
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Result = false;
            }
            return Result;
        }
        /// <summary>
        /// Same steps as DownloadMTDSetup, but it requests from the second update host with its own
        /// sync name.
        /// </summary>
        private bool DownloadBridadorDDPSetup()
        {
            bool Result = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string url = "http://appversion.secondary-updates.example/api/Services/DownloadSetup?DeveloperID=" + txtDevID.Text + "&version=" + "" + "&SyncName=BridadorDDP";

                PatientWebClient client = new PatientWebClient();

                byte[] Data = client.DownloadData(url);

                string disp = client.ResponseHeaders["Content-Disposition"] ?? string.Empty;
                string token = @"filename=";
                int startIndex = disp.LastIndexOf(token, System.StringComparison.OrdinalIgnoreCase);
                if (startIndex > -1)
                {
                    string filename = Path.GetFileName(disp.Substring(startIndex + token.Length).Replace(@"\", "/"));
                    filename = txtInstallerFolder.Text + @"\" + filename;
                    Result = SaveData(filename, Data);
                    if (Result)
                    {
                        Procedures.DecompressToDirectory(filename, txtInstallerFolder.Text);
                        File.Delete(filename);
                        Cursor.Current = Cursors.Default;

                        string appPath = Directory.GetFiles(txtInstallerFolder.Text, "DBConfig.exe").Length != 0 ? Directory.GetFiles(txtInstallerFolder.Text, "DBConfig.exe")[0] : "";
                        if (appPath.Trim() != "")
                        {

                            ProcessStartInfo startInfo = new ProcessStartInfo(appPath);
                            startInfo.Verb = "runas";
                            Process.Start(startInfo);
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Result = false;
            }
            return Result;
        }
        /// <summary>
        /// Same steps as DownloadMTDSetup, with a different sync name in the query.
        /// </summary>
        private bool DownloadSmartSync()
        {
            bool Result = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string url = "http://appversion.primary-updates.example/api/Services/DownloadSetup?DeveloperID=" + txtDevID.Text + "&version=" + "" + "&SyncName=SmartSync";

                PatientWebClient client = new PatientWebClient();

                byte[] Data = client.DownloadData(url);

                string disp = client.ResponseHeaders["Content-Disposition"] ?? string.Empty;
                string token = @"filename=";
                int startIndex = disp.LastIndexOf(token, System.StringComparison.OrdinalIgnoreCase);
                if (startIndex > -1)
                {
                    string filename = Path.GetFileName(disp.Substring(startIndex + token.Length).Replace(@"\", "/"));
                    filename = txtInstallerFolder.Text + @"\" + filename;
                    Result = SaveData(filename, Data);
                    if (Result)
                    {
                        Procedures.DecompressToDirectory(filename, txtInstallerFolder.Text);
                        File.Delete(filename);
                        Cursor.Current = Cursors.Default;

                        string appPath = Directory.GetFiles(txtInstallerFolder.Text, "DBConfig.exe").Length != 0 ? Directory.GetFiles(txtInstallerFolder.Text, "DBConfig.exe")[0] : "";
                        if (appPath.Trim() != "")
                        {

                            ProcessStartInfo startInfo = new ProcessStartInfo(appPath);
                            startInfo.Verb = "runas";
                            Process.Start(startInfo);
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Same steps as DownloadMTDSetup, with a different sync name in the query.
        /// </summary>
        private bool DownloadBridadorSync()
        {
            bool Result = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string url = "http://appversion.primary-updates.example/api/Services/DownloadSetup?DeveloperID=" + txtDevID.Text + "&version=" + "" + "&SyncName=BridaDorSync";

                PatientWebClient client = new PatientWebClient();

                byte[] Data = client.DownloadData(url);

                string disp = client.ResponseHeaders["Content-Disposition"] ?? string.Empty;
                string token = @"filename=";
                int startIndex = disp.LastIndexOf(token, System.StringComparison.OrdinalIgnoreCase);
                if (startIndex > -1)
                {
                    string filename = Path.GetFileName(disp.Substring(startIndex + token.Length).Replace(@"\", "/"));
                    filename = txtInstallerFolder.Text + @"\" + filename;
                    Result = SaveData(filename, Data);
                    if (Result)
                    {
                        Procedures.DecompressToDirectory(filename, txtInstallerFolder.Text);
                        File.Delete(filename);
                        Cursor.Current = Cursors.Default;

                        string appPath = Directory.GetFiles(txtInstallerFolder.Text, "DBConfig.exe").Length != 0 ? Directory.GetFiles(txtInstallerFolder.Text, "DBConfig.exe")[0] : "";
                        if (appPath.Trim() != "")
                        {

                            ProcessStartInfo startInfo = new ProcessStartInfo(appPath);
                            startInfo.Verb = "runas";
                            Process.Start(startInfo);
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Result = false;
            }
            return Result;
        }
        /// <summary>
        /// Writes the whole byte array to FileName, creating or overwriting the file. Any exception
        /// closes the writer if it was opened and returns false without a message, so the caller
        /// reports the failure.
        /// </summary>
        private bool SaveData(string FileName, byte[] Data)
        {
            BinaryWriter Writer = null;
            try
            {
                Writer = new BinaryWriter(System.IO.File.Create(FileName));
                Writer.Write(Data);
                Writer.Flush();
                Writer.Close();
            }
            catch
            {
                if (Writer != null) Writer.Close();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Keeps the device ID and folder in step with the chosen entry. One entry gets a fixed
        /// device ID, and for the others focus moves to the ID box for typing. The folder is reset
        /// to D:\ plus the entry's subfolder, which discards any path chosen earlier with the
        /// browse button.
        /// </summary>
        private void cmbSync_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSync.SelectedItem.ToString() == "IXRAZOSync")
                txtDevID.Text = "WebSync";
            else
                txtDevID.Select();

            // Must match the mapping in BtnBrowse_Click. The default value is also the folder for
            // the one entry whose folder name differs from its list text.
            string strFolder = "PribelioIxrazo";
            if (cmbSync.SelectedItem.ToString() == "PribelioMTD")
                strFolder = "PribelioMTD";
            else if (cmbSync.SelectedItem.ToString() == "SmartSync")
                strFolder = "SmartSync";
            else if (cmbSync.SelectedItem.ToString() == "BridaDorSync")
                strFolder = "BridaDorSync";
            else if (cmbSync.SelectedItem.ToString() == "IXRAZOSync")
                strFolder = "PribelioIxrazo";
            else if (cmbSync.SelectedItem.ToString() == "BridaDorDDP")
                strFolder = "BridaDorDDP";

            txtInstallerFolder.Text = @"D:\" + strFolder;
        }

        private void FrmInstall_Load(object sender, EventArgs e)
        {

        }
         /// <summary>
         /// Downloads a runtime installer into the current working directory, runs it silently with
         /// no window and waits for it. It then deletes the file and throws unless the exit code is
         /// 0 or one of the three other codes accepted below.
         /// </summary>
         public static void InstallDotNet()
        {
            WebClient Client = new WebClient();
            string dotNetInstallerExe = "dotnet48installer.exe";
             Client.DownloadFile("https://download.visualstudio.microsoft.com/download/pr/2d6bb6b2-226a-4baa-bdec-798822606ff1/8494001c276a4b96804cde7829c04d7f/ndp48-x86-x64-allos-enu.exe"  ,dotNetInstallerExe);

            var startInfo = new ProcessStartInfo();
            // Shell execution must be off for standard output to be redirected.
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.FileName = dotNetInstallerExe;
            startInfo.RedirectStandardOutput = true;
            startInfo.Arguments = "/q /norestart /ChainingPackage ADMINDEPLOYMENT";

            var process = new Process();
            process.StartInfo = startInfo;
            process.Start();
            // Reading the output asynchronously keeps the redirected pipe drained, so the
            // installer cannot stall on a full buffer while WaitForExit blocks.
            process.BeginOutputReadLine();
            process.WaitForExit();

            // Deleted before the exit code is checked, so the file is removed whether the install
            // succeeded or not.
            File.Delete(dotNetInstallerExe);
            if (process.ExitCode != 0 && process.ExitCode != 3010 && process.ExitCode != 1641 && process.ExitCode != 3011)
            {
                throw new Exception("Installation failed with exit code " + process.ExitCode);
            }
        }

        /// <summary>
        /// When called from Dispose(), this releases the designer-held components before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It sets several behaviours: the ID box uppercases typed text, the
        /// version box is disabled and the folder box starts at D:\. The sync list is a sorted
        /// drop-down list, so entries show alphabetically and cannot be typed. The list's selection
        /// change, the three buttons and Load are wired to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInstall));
            this.txtInstallerFolder = new System.Windows.Forms.TextBox();
            this.LblInstallationDirectory = new System.Windows.Forms.Label();
            this.BtnBrowse = new System.Windows.Forms.Button();
            this.LblDevId = new System.Windows.Forms.Label();
            this.BtnInstall = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.LblVersion = new System.Windows.Forms.Label();
            this.txtDevID = new System.Windows.Forms.TextBox();
            this.cmbSync = new System.Windows.Forms.ComboBox();
            this.LblSync = new System.Windows.Forms.Label();
            this.PribelioFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.LblLoginUser = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtInstallerFolder
            // 
            this.txtInstallerFolder.Location = new System.Drawing.Point(57, 53);
            this.txtInstallerFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInstallerFolder.Name = "txtInstallerFolder";
            this.txtInstallerFolder.Size = new System.Drawing.Size(299, 26);
            this.txtInstallerFolder.TabIndex = 7;
            this.txtInstallerFolder.Text = "D:\\";
            // 
            // LblInstallationDirectory
            // 
            this.LblInstallationDirectory.AutoSize = true;
            this.LblInstallationDirectory.Location = new System.Drawing.Point(12, 56);
            this.LblInstallationDirectory.Name = "LblInstallationDirectory";
            this.LblInstallationDirectory.Size = new System.Drawing.Size(48, 18);
            this.LblInstallationDirectory.TabIndex = 6;
            this.LblInstallationDirectory.Text = "Folder";
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.Location = new System.Drawing.Point(357, 52);
            this.BtnBrowse.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new System.Drawing.Size(16, 23);
            this.BtnBrowse.TabIndex = 8;
            this.BtnBrowse.Text = "#";
            this.BtnBrowse.UseVisualStyleBackColor = true;
            this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // LblDevId
            // 
            this.LblDevId.AutoSize = true;
            this.LblDevId.Location = new System.Drawing.Point(175, 27);
            this.LblDevId.Name = "LblDevId";
            this.LblDevId.Size = new System.Drawing.Size(45, 18);
            this.LblDevId.TabIndex = 2;
            this.LblDevId.Text = "DevID";
            // 
            // BtnInstall
            // 
            this.BtnInstall.Location = new System.Drawing.Point(160, 80);
            this.BtnInstall.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnInstall.Name = "BtnInstall";
            this.BtnInstall.Size = new System.Drawing.Size(93, 23);
            this.BtnInstall.TabIndex = 9;
            this.BtnInstall.Text = "&Install";
            this.BtnInstall.UseVisualStyleBackColor = true;
            this.BtnInstall.Click += new System.EventHandler(this.BtnInstall_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(280, 80);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(93, 23);
            this.BtnCancel.TabIndex = 10;
            this.BtnCancel.Text = "&Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // txtVersion
            // 
            this.txtVersion.Enabled = false;
            this.txtVersion.Location = new System.Drawing.Point(332, 23);
            this.txtVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(41, 26);
            this.txtVersion.TabIndex = 5;
            this.txtVersion.Text = "1.0.0.0";
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.Location = new System.Drawing.Point(278, 26);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(55, 18);
            this.LblVersion.TabIndex = 4;
            this.LblVersion.Text = "Version";
            // 
            // txtDevID
            // 
            this.txtDevID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDevID.Location = new System.Drawing.Point(211, 23);
            this.txtDevID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(61, 26);
            this.txtDevID.TabIndex = 3;
            // 
            // cmbSync
            // 
            this.cmbSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSync.FormattingEnabled = true;
            this.cmbSync.Items.AddRange(new object[] {
            "PribelioMTD",
            "IXRAZOSync",
            "BridaDorDDP",
            "SmartSync",
            "BridaDorSync"});
            this.cmbSync.Location = new System.Drawing.Point(57, 24);
            this.cmbSync.Name = "cmbSync";
            this.cmbSync.Size = new System.Drawing.Size(112, 26);
            this.cmbSync.Sorted = true;
            this.cmbSync.TabIndex = 1;
            this.cmbSync.SelectedIndexChanged += new System.EventHandler(this.cmbSync_SelectedIndexChanged);
            // 
            // LblSync
            // 
            this.LblSync.AutoSize = true;
            this.LblSync.Location = new System.Drawing.Point(12, 27);
            this.LblSync.Name = "LblSync";
            this.LblSync.Size = new System.Drawing.Size(36, 18);
            this.LblSync.TabIndex = 0;
            this.LblSync.Text = "Sync";
            // 
            // LblLoginUser
            // 
            this.LblLoginUser.AutoSize = true;
            this.LblLoginUser.Enabled = false;
            this.LblLoginUser.Location = new System.Drawing.Point(0, 94);
            this.LblLoginUser.Name = "LblLoginUser";
            this.LblLoginUser.Size = new System.Drawing.Size(40, 18);
            this.LblLoginUser.TabIndex = 11;
            this.LblLoginUser.Text = "User:";
            // 
            // FrmInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(380, 112);
            this.Controls.Add(this.LblLoginUser);
            this.Controls.Add(this.LblSync);
            this.Controls.Add(this.cmbSync);
            this.Controls.Add(this.txtDevID);
            this.Controls.Add(this.LblVersion);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnInstall);
            this.Controls.Add(this.LblDevId);
            this.Controls.Add(this.BtnBrowse);
            this.Controls.Add(this.LblInstallationDirectory);
            this.Controls.Add(this.txtInstallerFolder);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sync Installer";
            this.Load += new System.EventHandler(this.FrmInstall_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
