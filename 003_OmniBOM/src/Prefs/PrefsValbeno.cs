/*
 * The auto-login check box decides whether a password is kept. While it is unchecked,
 * AutoLoginChanged disables the password box and its label. SaveSettings then stores an empty
 * password and "0". While it is checked, the password is stored as typed, without trimming, and
 * the flag is "1". On Load the stored flag counts as checked only when it is "1" or "true" in any
 * case.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OmniBOM.Prefs
{
    /// <summary>
    /// Preference page for the Valbeno server, database, login name and auto-login. Values load on
    /// Load and are written only by SaveSettings.
    /// </summary>
    public class PrefsValbeno : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbxServer;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.TextBox tbxDatabase;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.TextBox tbxLoginName;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.TextBox tbxPassword;
        private System.Windows.Forms.Label lblStat4;
        private System.Windows.Forms.CheckBox cbxAutoLogin;

        #region Construction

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
            this.tbxServer = new System.Windows.Forms.TextBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.tbxDatabase = new System.Windows.Forms.TextBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.tbxLoginName = new System.Windows.Forms.TextBox();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.lblStat4 = new System.Windows.Forms.Label();
            this.cbxAutoLogin = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tbxServer
            // 
            this.tbxServer.Location = new System.Drawing.Point(100, 8);
            this.tbxServer.Name = "tbxServer";
            this.tbxServer.Size = new System.Drawing.Size(235, 20);
            this.tbxServer.TabIndex = 1;
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(3, 11);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(76, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Valbeno Server:";
            // 
            // tbxDatabase
            // 
            this.tbxDatabase.Location = new System.Drawing.Point(100, 34);
            this.tbxDatabase.Name = "tbxDatabase";
            this.tbxDatabase.Size = new System.Drawing.Size(235, 20);
            this.tbxDatabase.TabIndex = 3;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(3, 37);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(91, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Valbeno Database:";
            // 
            // tbxLoginName
            // 
            this.tbxLoginName.Location = new System.Drawing.Point(100, 96);
            this.tbxLoginName.Name = "tbxLoginName";
            this.tbxLoginName.Size = new System.Drawing.Size(235, 20);
            this.tbxLoginName.TabIndex = 5;
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(3, 99);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(88, 13);
            this.lblStat3.TabIndex = 4;
            this.lblStat3.Text = "Login user name:";
            // 
            // tbxPassword
            // 
            this.tbxPassword.Location = new System.Drawing.Point(100, 145);
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.Size = new System.Drawing.Size(235, 20);
            this.tbxPassword.TabIndex = 8;
            this.tbxPassword.UseSystemPasswordChar = true;
            // 
            // lblStat4
            // 
            this.lblStat4.AutoSize = true;
            this.lblStat4.Location = new System.Drawing.Point(3, 148);
            this.lblStat4.Name = "lblStat4";
            this.lblStat4.Size = new System.Drawing.Size(84, 13);
            this.lblStat4.TabIndex = 7;
            this.lblStat4.Text = "Login password:";
            // 
            // cbxAutoLogin
            // 
            this.cbxAutoLogin.AutoSize = true;
            this.cbxAutoLogin.Location = new System.Drawing.Point(100, 122);
            this.cbxAutoLogin.Name = "cbxAutoLogin";
            this.cbxAutoLogin.Size = new System.Drawing.Size(192, 17);
            this.cbxAutoLogin.TabIndex = 6;
            this.cbxAutoLogin.Text = "Automatically log in when launched";
            this.cbxAutoLogin.UseVisualStyleBackColor = true;
            this.cbxAutoLogin.CheckedChanged += new System.EventHandler(this.OnAutoLoginChanged);
            // 
            // PrefsValbeno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbxAutoLogin);
            this.Controls.Add(this.lblStat4);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.tbxPassword);
            this.Controls.Add(this.tbxLoginName);
            this.Controls.Add(this.tbxDatabase);
            this.Controls.Add(this.tbxServer);
            this.Name = "PrefsValbeno";
            this.Size = new System.Drawing.Size(348, 251);
            this.Load += new System.EventHandler(this.PrefsValbeno_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public PrefsValbeno()
        {
            InitializeComponent();
        }

        #endregion

        #region Init Controls with setting values

        private void PrefsValbeno_Load(object sender, EventArgs e)
        {
            tbxServer.Text = (string)global::OmniBOM.Properties.Settings.Default["ValbenoServer"];
            tbxDatabase.Text = (string)global::OmniBOM.Properties.Settings.Default["ValbenoDatabase"];
            tbxLoginName.Text = (string)global::OmniBOM.Properties.Settings.Default["LoginUser"];
            tbxPassword.Text = (string)global::OmniBOM.Properties.Settings.Default["LoginPwd"];
            string strAutoLogin = (string)global::OmniBOM.Properties.Settings.Default["AutoLogin"];

            cbxAutoLogin.Checked = false;
            // A null setting, or any other text such as "yes", leaves the box unchecked. "TRUE"
            // checks it.
            if (strAutoLogin != null)
                if (strAutoLogin.ToLower() == "1" || strAutoLogin.ToLower() == "true")
                    cbxAutoLogin.Checked = true;

            // Called directly because setting Checked to false when it is already false raises no
            // CheckedChanged. Without it, the password box could stay enabled while auto-login is
            // off.
            this.AutoLoginChanged();
        }

        private void OnAutoLoginChanged(object sender, EventArgs e)
        {
            this.AutoLoginChanged();
        }

        /// <summary>
        /// The password label and box are enabled only while auto-login is checked.
        /// </summary>
        private void AutoLoginChanged()
        {
            lblStat4.Enabled = cbxAutoLogin.Checked;
            tbxPassword.Enabled = cbxAutoLogin.Checked;
        }

        public void SaveSettings()
        {
            global::OmniBOM.Properties.Settings.Default["ValbenoServer"] = tbxServer.Text.Trim();
            global::OmniBOM.Properties.Settings.Default["ValbenoDatabase"] = tbxDatabase.Text.Trim();
            global::OmniBOM.Properties.Settings.Default["LoginUser"] = tbxLoginName.Text.Trim();

            // These defaults apply when auto-login is unchecked, so any previously stored password
            // is cleared to "".
            string strPassword = "";
            string strAutoLogin = "0";
            if (cbxAutoLogin.Checked)
            {
                strPassword = tbxPassword.Text;
                strAutoLogin = "1";
            }
            global::OmniBOM.Properties.Settings.Default["LoginPwd"] = strPassword;
            global::OmniBOM.Properties.Settings.Default["AutoLogin"] = strAutoLogin;

            // One Save persists all five values together.
            global::OmniBOM.Properties.Settings.Default.Save();

        }

        #endregion


    }
}
