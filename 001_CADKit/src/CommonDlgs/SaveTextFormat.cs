#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace CADKit.CommonDlgs
{
    /// <summary>
    /// Asks for the text qualifier and the field delimiter of a delimited text export. Besides a
    /// character, each may be one of the tokens {none}, {tab} and {space}, which
    /// BOMForm.SaveTextFile turns into the characters.
    /// </summary>
    public partial class SaveTextFormat : Form {
        public string strTextQual = "\"";   // use these after DialogResult.OK
        public string strDelimChar = "{tab}";

        public SaveTextFormat() {
            InitializeComponent();

            cbxTextQual.Items.AddRange(new object[] { "\"", "'", "{none}" });
            cbxTextQual.Text = strTextQual;
            cbxDelimChar.Items.AddRange(new object[] { "{tab}", ",", ";", "|", "{space}" });
            cbxDelimChar.Text = strDelimChar;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            strTextQual = cbxTextQual.Text;
            strDelimChar = cbxDelimChar.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
