using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace CADKit.Scripting {
    /// <summary>
    /// This class implements the form that lets a user enter or edit properties
    /// of a script file.
    /// </summary>
    public partial class ScriptFileProperties : Form {
        /// <summary>
        /// These fields carry the dialog's result; read them after ShowDialog returns OK.
        /// </summary>
        public string strScriptName = "";
        public string strScriptDesc = "";
        public string strScriptFile = ""; // VBS script file
        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="strName">Short name of script</param>
        /// <param name="strDesc">Description of script</param>
        /// <param name="strFile">Path to script file (*.VBS)</param>
        public ScriptFileProperties(
                string strName,
                string strDesc,
                string strFile ) {
            // reenter script file properties
            strScriptName = strName;
            strScriptDesc = strDesc;
            strScriptFile = strFile;
            // The fields are set before the controls exist; the text boxes can only be filled
            // after InitializeComponent.
            InitializeComponent();
            tbxName.Text = strName;
            tbxDesc.Text = strDesc;
            tbxFile.Text = strFile;
        }
        private void ScriptFileProperties_Load( object sender, EventArgs e ) {
        }
        private void btnBrowse_Click( object sender, EventArgs e ) {
            // browse for script file
            string strFilter = "Script Files (*.vbs)|*.vbs|";
            strFilter += "All Files (*.*)|*.*";
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = strFilter;
            // The path is replaced only when the user confirms; cancelling keeps the current text.
            if ( od.ShowDialog( this ) == DialogResult.OK ) {
                tbxFile.Text = od.FileName;
            }
        }
        private void bntOK_Click( object sender, EventArgs e ) {
            // name and script file are required, description is optional
            string strErr = "";
            // The fields take the trimmed text before validation, so they change even when
            // validation fails.
            strScriptName = tbxName.Text.Trim();
            strScriptDesc = tbxDesc.Text.Trim();
            strScriptFile = tbxFile.Text.Trim();

            // The name is checked first, so only one error is reported at a time.
            if ( strScriptName.Length < 1 ) {
                strErr = "Script name not specified.";
            } else if ( strScriptFile.Length < 1 ) {
                strErr = "Script file not specified.";
            }
            if ( strErr.Length > 0 ) {
                MessageBox.Show( strErr, "CADKit" );
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        private void btnCancel_Click( object sender, EventArgs e ) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }//eof:cls
}
