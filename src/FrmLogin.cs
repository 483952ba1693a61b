/*
 * A password gate that opens the installer window. A correct password, entered with the Login
 * button or Enter in the password box, creates a FrmInstall, fills in its user fields, hides this
 * window and shows the installer. A wrong password shows an error and clears the inputs. Exit asks
 * for confirmation before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SyncInstaller
{
    public class FrmLogin : Form
    {
        #region Variables
        private TextBox txtUserID;
        private TextBox txtPassword;
        private Label LblUserId;
        private Label LblPassword;
        private Button BtnLogin;
        private Button BtnExit;
     
        private System.ComponentModel.IContainer components = null;
        #endregion

        public FrmLogin()
        {
            InitializeComponent();
        }
        #region Events
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            FrmInstall f1 = new FrmInstall();
            f1.UserID = txtUserID.Text;
        }
        /// <summary>
        /// Also runs on Esc, since BtnExit is the form's CancelButton.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            DialogResult Result;
            Result = MessageBox.Show(this, "Do you Want Close From Application ?."
                    , "PRIBELIO Installer", MessageBoxButtons.YesNo
                    , MessageBoxIcon.Question
                    , MessageBoxDefaultButton.Button1);
            if (Result == DialogResult.Yes)
                this.Close();
        }
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            CheckLogin();
        }

        private void CheckLogin()
        {
            // Compares the password box with a fixed string, case-sensitively.
            if (txtPassword.Text=="<INSTALLER_PASSWORD>")
            {
                FrmInstall f1 = new FrmInstall();
                // The user-ID box is hidden in the designer, so this passes whatever text it
                // holds.
                f1.UserID = txtUserID.Text;
                f1.LblLoginUser.Text = "User: Pribelio";
                // This form is only hidden, so closing the installer window closes it too rather
                // than leaving it alive and out of sight.
                f1.FormClosed += (sender, e) => this.Close();
                this.Hide();
                f1.Show();
            }
            else
            {
                MessageBox.Show(this
                   , "Invalid User or Password"
                   , "PRIBELIO Installer"
                   , MessageBoxButtons.OK
                   , MessageBoxIcon.Hand);
                // Both boxes are cleared and focus returns to the password box for another try.
                txtUserID.Text = "";
                txtPassword.Text = "";
                txtPassword.Focus();
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box runs the same check as the Login button.
            if (e.KeyCode == Keys.Enter)
            {
                CheckLogin();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.LblUserId = new System.Windows.Forms.Label();
            this.LblPassword = new System.Windows.Forms.Label();
            this.BtnLogin = new System.Windows.Forms.Button();
            this.BtnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(122, 15);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(169, 23);
            this.txtUserID.TabIndex = 0;
            this.txtUserID.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(122, 29);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '#';
            this.txtPassword.Size = new System.Drawing.Size(169, 23);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // LblUserId
            // 
            this.LblUserId.AutoSize = true;
            this.LblUserId.Location = new System.Drawing.Point(46, 18);
            this.LblUserId.Name = "LblUserId";
            this.LblUserId.Size = new System.Drawing.Size(51, 16);
            this.LblUserId.TabIndex = 3;
            this.LblUserId.Text = "UserID";
            this.LblUserId.Visible = false;
            // 
            // LblPassword
            // 
            this.LblPassword.AutoSize = true;
            this.LblPassword.Location = new System.Drawing.Point(46, 32);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(70, 16);
            this.LblPassword.TabIndex = 4;
            this.LblPassword.Text = "Password";
            // 
            // BtnLogin
            // 
            this.BtnLogin.Location = new System.Drawing.Point(46, 81);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(86, 25);
            this.BtnLogin.TabIndex = 5;
            this.BtnLogin.Text = "&Login";
            this.BtnLogin.UseVisualStyleBackColor = true;
            this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnExit.Location = new System.Drawing.Point(206, 81);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(86, 25);
            this.BtnExit.TabIndex = 6;
            this.BtnExit.Text = "&Exit";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnExit;
            this.ClientSize = new System.Drawing.Size(337, 118);
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.BtnLogin);
            this.Controls.Add(this.LblPassword);
            this.Controls.Add(this.LblUserId);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserID);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRIBELIO IXRAZO Installer";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
