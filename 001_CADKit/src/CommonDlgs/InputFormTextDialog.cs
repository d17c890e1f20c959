/*
 * Prompts for one text value and checks it before returning. The constructor fills in the caption,
 * prompt and starting text and stores the blank and trim flags, and the OK handler applies those
 * flags. After DialogResult.OK, the caller reads the result from strNewValue.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace CADKit.CommonDlgs
{
    public partial class InputFormText : Form {
        // Input values are class vars
        public string strNewValue;  // use this to get the new value
        /// <summary>
        /// When false, OK rejects a value that is empty after any trimming.
        /// </summary>
        public bool   bAllowBlank;
        public bool   bTrimValue;

        public InputFormText(string strCaption, string strMessageText, string strCurrentValue, 
                             bool bAllowBlankValue, bool bTrimInputValue) {
            InitializeComponent();

            Text        = strCaption;
            lblStat1.Text    = strMessageText;

            tbxValue.Text    = strCurrentValue;

            bAllowBlank      = bAllowBlankValue;
            bTrimValue       = bTrimInputValue;
       }

        private void InputFormText_Load(object sender, EventArgs e) {
        }

        private void bntOK_Click(object sender, EventArgs e) {
            lblStatus.Text      = "";
            strNewValue         = tbxValue.Text;

            if (bTrimValue) {
                // Trimming runs before the blank check, so "   " becomes "" and is rejected when
                // blanks are not allowed.
                strNewValue     = strNewValue.Trim();
            }

            bool bValid     = true;
            if (!bAllowBlank) {
                if (strNewValue.Length < 1) {
                    lblStatus.Text  = "Blank value not allowed";
                    // The dialog stays open so the user can correct the entry, but strNewValue
                    // already holds the rejected text.
                    bValid          = false;
                }
            }

            // Return ok to the program
            if (bValid) {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult    = DialogResult.Cancel;
            Close();
        }
    }
}
