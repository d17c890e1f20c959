/*
 * A settings page that shows and stores the server URL and the scripts index file path. Load
 * copies both settings into the text boxes and keeps the loaded URL. SaveSettings trims both
 * values, writes them back and saves the settings. If the new URL is non-empty and differs from
 * the loaded one, ignoring case, it builds a web service address and writes it into the endpoint
 * of the executable's .config file. The browse button only fills the text box, and nothing is
 * stored until SaveSettings runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OmniBOM.Prefs
{
    public class PrefsGeneral : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbxURL;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.TextBox tbxScripts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnScriptBrowse;

        /// <summary>
        /// URL as it was at Load, compared case-insensitively in SaveSettings to decide whether the
        /// config file must be rewritten. Only Load assigns it, so a second SaveSettings with the
        /// same new URL rewrites the endpoint again.
        /// </summary>
        private string strPrevWebService = "";
        #region Construction

        public PrefsGeneral()
        {
            InitializeComponent();
        }

        private void PrefsGeneral_Load(object sender, EventArgs e)
        {
            strPrevWebService = (string)global::OmniBOM.Properties.Settings.Default["ValbenoServerURL"];
            tbxURL.Text = strPrevWebService;
            tbxScripts.Text = (string)global::OmniBOM.Properties.Settings.Default["ScriptsIndexFile"];
        }

        #endregion

        #region Save New Settings

        public void SaveSettings()
        {
            string strNewURL = tbxURL.Text.Trim();
            global::OmniBOM.Properties.Settings.Default["ValbenoServerURL"] = strNewURL;
            global::OmniBOM.Properties.Settings.Default["ScriptsIndexFile"] = tbxScripts.Text.Trim();
            global::OmniBOM.Properties.Settings.Default.Save();

            if (strNewURL.Length > 0 &&
                    strNewURL.ToLower() != strPrevWebService.ToLower())
            {
                if (strNewURL[strNewURL.Length - 1] != '/')
                    strNewURL += "/";
                strNewURL += "WebServices/SystemServices.asmx";

                UpdateWebServicesEndpoint(strNewURL);
            }
        }

        private void UpdateWebServicesEndpoint(string strNewURL)
        {
            try
            {
                System.Xml.XmlDocument config = new System.Xml.XmlDocument();
                // With no resolver, Load fetches no external resources such as DTDs while parsing
                // the config.
                config.XmlResolver = null;

                // The application's own config file, for example "C:\Apps\X.exe.config" next to
                // "C:\Apps\X.exe".
                string strFileToLoad = Application.ExecutablePath + ".config";
                config.Load(strFileToLoad);
                string xpath =
                    "/configuration/system.serviceModel/client/endpoint";
                System.Xml.XmlNode appSettingsNode =
                    config.SelectSingleNode(xpath);
                // SelectSingleNode returns only the first client endpoint, so any others keep
                // their address. If there is none, nothing is written and no message appears.
                if (appSettingsNode != null)
                {
                    // If the endpoint has no address attribute, the indexer yields null and the
                    // resulting exception is shown by the catch below.
                    appSettingsNode.Attributes["address"].Value = strNewURL;
                    // The running process keeps the endpoint it already read, which is why the
                    // restart notice follows.
                    config.Save(strFileToLoad);
                    MessageBox.Show(
        "Note: Changing Valbeno web server address will not take effect on web service calls until you restart the application.\r\nYou should close OmniBOM and invoke again.",
                        "OmniBOM");
                }

            }
            catch (Exception ex)
            {
                // Any load, parse or save failure is only reported here. The settings written by
                // SaveSettings before this call stay saved.
                MessageBox.Show(ex.Message, "OmniBOM");
            }
        }

        /// <summary>
        /// Cancelling the dialog leaves the text box unchanged.
        /// </summary>
        private void btnScriptBrowse_Click(object sender, EventArgs e)
        {
            string strFilter = "Valbeno XML Files (*.oxf)|*.oxf|";
            strFilter += "XML Files (*.xml)|*.xml|";
            strFilter += "All Files (*.*)|*.*";

            OpenFileDialog opendlg = new OpenFileDialog();
            opendlg.Filter = strFilter;
            if (opendlg.ShowDialog(this) == DialogResult.OK)
            {
                tbxScripts.Text = opendlg.FileName;
            }
        }

        #endregion

        #region Windows Designer Stuff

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
            this.tbxURL = new System.Windows.Forms.TextBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.tbxScripts = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnScriptBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbxURL
            // 
            this.tbxURL.Location = new System.Drawing.Point(3, 32);
            this.tbxURL.Name = "tbxURL";
            this.tbxURL.Size = new System.Drawing.Size(342, 20);
            this.tbxURL.TabIndex = 1;
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(4, 13);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(101, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Valbeno Server URL:";
            // 
            // tbxScripts
            // 
            this.tbxScripts.Location = new System.Drawing.Point(3, 91);
            this.tbxScripts.Name = "tbxScripts";
            this.tbxScripts.Size = new System.Drawing.Size(316, 20);
            this.tbxScripts.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Scripts index file:";
            // 
            // btnScriptBrowse
            // 
            this.btnScriptBrowse.Location = new System.Drawing.Point(321, 89);
            this.btnScriptBrowse.Name = "btnScriptBrowse";
            this.btnScriptBrowse.Size = new System.Drawing.Size(24, 23);
            this.btnScriptBrowse.TabIndex = 4;
            this.btnScriptBrowse.Text = "...";
            this.btnScriptBrowse.UseVisualStyleBackColor = true;
            this.btnScriptBrowse.Click += new System.EventHandler(this.btnScriptBrowse_Click);
            // 
            // PrefsGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnScriptBrowse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.tbxScripts);
            this.Controls.Add(this.tbxURL);
            this.Name = "PrefsGeneral";
            this.Size = new System.Drawing.Size(348, 251);
            this.Load += new System.EventHandler(this.PrefsGeneral_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
