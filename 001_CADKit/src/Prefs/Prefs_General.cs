/*
 * Copies general preferences from the application settings into the control's fields when it
 * loads, and writes them back when its host calls SaveSettings. Stored values are strings that
 * Load parses leniently, while SaveSettings always writes the canonical forms "0", "1" or an
 * adapter index. The auto-login checkbox decides both whether the password field is editable and
 * whether a password is stored at all. When the server URL changes, SaveSettings also rewrites the
 * web service endpoint in the executable's .config file.
 */
using System;
using System.Windows.Forms;
using CADKit.Properties;
using System.Xml;

namespace CADKit.Prefs {
    /// <summary>
    /// This user control implements the form that allows a user to enter
    /// the Valbeno server name and database, login options, and default
    /// adapter.
    /// </summary>
    public partial class Prefs_General : UserControl {
        /// <summary>
        /// Server URL as it was loaded, kept so SaveSettings can tell, ignoring case, whether the
        /// user changed it.
        /// </summary>
        private string strPrevWebService = "";
        /// <summary>
        /// Main constructor for form.
        /// </summary>
        public Prefs_General() {
            InitializeComponent();
        }
        private void Prefs_General_Load( object sender, EventArgs e ) {
            // reload fields from user settings
            tbxServer.Text = (string) Settings.Default["ValbenoServer"];
            tbxDatabase.Text = (string) Settings.Default["ValbenoDatabase"];
            strPrevWebService = ( string ) Settings.Default["ValbenoServerURL"];
            tbxValbenoURL.Text = strPrevWebService;
            tbxLoginName.Text = (string) Settings.Default["LoginUser"];
            tbxPassword.Text = (string) Settings.Default["LoginPwd"];
            // Auto-login is on only for "1" or "true" in any case; null or any other value leaves
            // it off.
            string strAutoLogin = (string) Settings.Default["AutoLogin"];
            cbxAutoLogin.Checked = false;
            if ( strAutoLogin != null ) {
                if ( strAutoLogin.ToLower() == "1" ||
                    strAutoLogin.ToLower() == "true" ) {
                    cbxAutoLogin.Checked = true;
                }
            }
            // Called directly because CheckedChanged does not fire when Checked stays false, so
            // the password field would otherwise keep its designer state.
            AutoLoginChanged();
            // set combobox to current setting
            int iSel = 0;
            // The indices match the order of the dlAdapter items, and an unrecognized value falls
            // back to 0, the home page; for example "SolidWorks Adapter" lowercases to "solidworks
            // adapter" and selects 2.
            strAutoLogin = (string) Settings.Default["DefaultAdapter"];
            strAutoLogin = strAutoLogin.ToLower();
            if ( strAutoLogin == "1"
                    || strAutoLogin == "pads" 
                    || strAutoLogin == "pads logic"
                    || strAutoLogin == "pads logic adapter"
                    || strAutoLogin == "pads adapter" ) {
                iSel = 1;
            }
            if ( strAutoLogin == "2"
                    || strAutoLogin == "solidworks" 
                    || strAutoLogin == "solidworks adapter" ) {
                iSel = 2;
            }
            if ( strAutoLogin == "3"
                    || strAutoLogin == "solid edge" 
                    || strAutoLogin == "solid edge adapter" ) {
                iSel = 3;
            }
            dlAdapter.SelectedIndex = iSel;
            // maximize checkbox
            cbxMaximize.Checked = true;
            // Maximize defaults to checked, and only "0", "false" or "no" clear it.
            strAutoLogin = (string) Settings.Default["MaximizeForms"];
            strAutoLogin = strAutoLogin.ToLower();
            if ( strAutoLogin == "0" || strAutoLogin == "false" || strAutoLogin == "no" ) {
                cbxMaximize.Checked = false;
            }
        }
        private void OnAutoLoginChanged( object sender, EventArgs e ) {
            AutoLoginChanged();
        }
        private void AutoLoginChanged() {
            // The password is stored only for auto-login, so its field and label are enabled only
            // when auto-login is checked.
            lblStat4.Enabled = cbxAutoLogin.Checked;
            tbxPassword.Enabled = cbxAutoLogin.Checked;
        }
        public void SaveSettings() {
            // save current settings to user prefs
            Settings.Default["ValbenoServer"] = tbxServer.Text.Trim();
            Settings.Default["ValbenoDatabase"] = tbxDatabase.Text.Trim();
            string strValbenoURL = tbxValbenoURL.Text.Trim();
            Settings.Default["ValbenoServerURL"] = strValbenoURL;
            Settings.Default["LoginUser"] = tbxLoginName.Text.Trim();
            // With auto-login off an empty password is saved, which replaces any previously stored
            // one; the password is not trimmed, unlike the other fields.
            string strPwd = "";
            string strAuto = "0";
            if ( cbxAutoLogin.Checked ) {
                strPwd = tbxPassword.Text;
                strAuto = "1";
            }
            Settings.Default["LoginPwd"] = strPwd;
            Settings.Default["AutoLogin"] = strAuto;
            // Saved as a digit string, which Load maps back through its "1", "2" and "3" tests.
            Settings.Default["DefaultAdapter"] = dlAdapter.SelectedIndex.ToString();
            if ( cbxMaximize.Checked ) {
                Settings.Default["MaximizeForms"] = "1";
            } else {
                Settings.Default["MaximizeForms"] = "0";
            }
            // User settings are persisted before the config edit, so they stay saved even if that
            // edit fails.
            Settings.Default.Save();
            // Save Valbeno server URL in config file
            if ( strValbenoURL.Length > 0 && strValbenoURL.ToLower() != strPrevWebService.ToLower() ) {
                // add trailing slash?
                if ( ( strValbenoURL[strValbenoURL.Length - 1] ) != '/' ) {
                    // For example "server/app" becomes
                    // "server/app/WebServices/SystemServices.asmx", and a URL that already ends in
                    // a slash gets no second one.
                    strValbenoURL += "/";
                }
                strValbenoURL += "WebServices/SystemServices.asmx";
                UpdateWebServicesEndpoint( strValbenoURL );
            }
        }
        /// <summary>
        /// change web service EndpointAddress setting in application configuration
        /// </summary>
        /// <param name="strNewURL">New URL for web services system gateway</param>
        private void UpdateWebServicesEndpoint( string strNewURL ) {
            // Any failure while loading, locating or saving the config is reported in a message
            // box instead of being thrown.
            try {
                XmlDocument xd = new XmlDocument();
                // load this application's configuration file
                string strConfigFile = Application.ExecutablePath + ".config";
                xd.Load( strConfigFile );
                string strXPath =
                        "/configuration/system.serviceModel/client/endpoint";
                // Only the first endpoint under client is changed; if there is none, the file is
                // left alone and no message appears.
                XmlNode node = xd.SelectSingleNode( strXPath );
                if ( node != null ) {
                    node.Attributes["address"].Value = strNewURL;
                    xd.Save(strConfigFile);
                    // Clients that are already configured keep the old address until the process
                    // restarts.
                    MessageBox.Show( "Note: Changing Valbeno web server address will not take effect on web service calls until you restart the application.\r\nYou should close CADKit and invoke again.",
                            "CADKit" );
                }
            } catch ( Exception exc ) {
                MessageBox.Show( exc.Message, "CADKit" );
            }
        }

    }//eof:cls
}
