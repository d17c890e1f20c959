/*
 * Import wizard page that previews the first lines of the chosen file and guesses the field
 * delimiter and text qualifier from the characters it finds. It also shows an example text for the
 * selected format. LoadImportData reads the file path and format index from ImporterForm and sets
 * bHasEqual. SelectedFormatChanged consumes that flag once, when Columnar is chosen, to propose
 * "=" as the delimiter. GetNextPage returns the page to show next: 3 to advance, or 2 to stay when
 * no delimiter is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace OmniBOM.Importer
{
    public class ImpWiz_Page2 : UserControl
    {
        /// <summary>
        /// Set when any previewed line contains "=". It is cleared by the first Columnar selection,
        /// so only that selection overwrites the delimiter.
        /// </summary>
        public bool bHasEqual = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbStat1;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxFormatDesc;
        public System.Windows.Forms.ComboBox dlFormat;
        public System.Windows.Forms.ComboBox dlDelimiter;
        public System.Windows.Forms.ComboBox dlQualifier;
        private System.Windows.Forms.TextBox tbxPreview;

        public ImpWiz_Page2()
        {
            InitializeComponent();
        }

        public void LoadImportData(ImporterForm pImporter)
        {
            bHasEqual = false;
            // Changing the index fires SelectedIndexChanged. Index 0 is Delimited, so bHasEqual
            // survives until the user picks Columnar.
            dlFormat.SelectedIndex = 0;
            int nTypeIndex = pImporter.nFormat;
            string strPath = pImporter.strImportFile;

            string strDelimiter = ",";
            string strQualifier = "";

            // The preview line limit comes from settings. A missing value, or one left empty after
            // stripping, falls back to 25.
            string strLine = (string)Properties.Settings.Default["MaxImportPreviewLines"];
            if (strLine == null) strLine = "25";
            strLine = pImporter.pBOMParent.StripNonNumericCharacters(strLine);
            if (strLine.Length < 1) strLine = "25";
            int nMaxPreviewLines = System.Convert.ToInt32(strLine);
            int nLineCount = 0;

            tbxPreview.Text = "";
            StreamReader sr = File.OpenText(strPath);
            // Within one line a pipe wins over a tab, because it is checked later; across lines
            // the last line holding either sets the delimiter. For example, "a\tb|c" gives "|",
            // and a file with neither keeps ",". A single double quote anywhere sets the
            // qualifier.
            strLine = sr.ReadLine();
            while (strLine != null)
            {
                tbxPreview.Text += strLine + "\r\n";
                if (strLine.Contains("\t")) strDelimiter = "{Tab}";
                if (strLine.Contains("|")) strDelimiter = "|";
                if (strLine.Contains("\"")) strQualifier = "\"";
                if (strLine.Contains("=")) bHasEqual = true;

                nLineCount += 1;
                strLine = sr.ReadLine();

                // The limit is checked after a line is shown. With 25, the 26th line is read but
                // neither shown nor scanned, and a limit of 0 or less still shows the first line.
                if (nLineCount >= nMaxPreviewLines) strLine = null;
            }
            sr.Close();

            // Importer format index 3 overrides the scan with comma and double quote, whatever the
            // file contained.
            if (nTypeIndex == 3)
            {
                strDelimiter = ",";
                strQualifier = "\"";
            }
            
            //see if the format description should be visible or not
            strLine = (string)Properties.Settings.Default["ShowImportFormDescription"];
            // A missing setting keeps the description visible. Only "0", "false" or "no", in any
            // case, hide it.
            if (strLine == null) strLine = "1";
            if (strLine.ToLower() == "0" || strLine.ToLower() == "false" || strLine.ToLower() == "no")
                tbxFormatDesc.Visible = false;

            // Assigned as combo text, so values outside the item lists, such as "|" or an empty
            // qualifier, still show.
            dlQualifier.Text = strQualifier;
            dlDelimiter.Text = strDelimiter;
            SelectedFormatChanged();
        }

        /// <summary>
        /// Only the delimiter is validated; an empty qualifier is accepted.
        /// </summary>
        public int GetNextPage()
        {
            int nNextPage = 3;
            string strMsg = "";
            if (dlDelimiter.Text.Length < 1) strMsg = "No field delimiter specified.";

            if (strMsg.Length > 0)
            {
                nNextPage = 2;
                MessageBox.Show(strMsg, "OmniBOM");
            }
            return nNextPage;
        }

        private void dlFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFormatChanged();
        }

        /// <summary>
        /// Index 1 (Columnar) shows a key=value example. Every other index, including -1, shows the
        /// delimited text.
        /// </summary>
        private void SelectedFormatChanged()
        {
            tbxFormatDesc.Text = "";
            int nTypeIndex = dlFormat.SelectedIndex;
            if (nTypeIndex == 1)  //Column by Row
            {
                tbxFormatDesc.Text = "Columnar format files are text files where the column header and value appear on the same line and delimited by a character." + "\r\n";
                tbxFormatDesc.Text += "Individual lines are delimited by a blank line (or other character line).  Example:" + "\r\n";
                tbxFormatDesc.Text += "Qty=1" + "\r\n";
                tbxFormatDesc.Text += "Part Number=307025472" + "\r\n";
                tbxFormatDesc.Text += "Refdes=C1" + "\r\n";
                tbxFormatDesc.Text += "Value=4700UF"  + "\r\n";
                tbxFormatDesc.Text += "" + "\r\n";//blank line denotes new BOM line
                tbxFormatDesc.Text += "Qty=2" + "\r\n";
                tbxFormatDesc.Text += "Part Number=306100220" + "\r\n";
                tbxFormatDesc.Text += "Refdes=C2" + "\r\n";
                tbxFormatDesc.Text += "Value=22UF";

                // Clearing the flag keeps a later reselection of Columnar from overwriting a
                // delimiter the user chose.
                if (bHasEqual) dlDelimiter.Text = "=";
                bHasEqual = false;
            }
            else //delimited, or normal
            {
                tbxFormatDesc.Text = "Delimited files contain a character or characters either after or before the field data." + "\r\n";
                tbxFormatDesc.Text += "A text qualifier can be used to surround the specific field data, and are used to avoid mistaking field data with extra deliimiters." + "\r\n";
                tbxFormatDesc.Text += "Example (semicolon delimited file with double quote qualifier):" + "\r\n";
                tbxFormatDesc.Text += "Qty;Refdes;Part Number;Package;Value" + "\r\n";
                tbxFormatDesc.Text += "1;C1;307025472;0805;4700UF" + "\r\n";
                tbxFormatDesc.Text += "1;C2;306100220;;22UF" + "\r\n";
                tbxFormatDesc.Text += "1;C3;310804750;\"a; b; or c\";4.7UF";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbStat1 = new System.Windows.Forms.GroupBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.dlFormat = new System.Windows.Forms.ComboBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.dlDelimiter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dlQualifier = new System.Windows.Forms.ComboBox();
            this.tbxFormatDesc = new System.Windows.Forms.TextBox();
            this.tbxPreview = new System.Windows.Forms.TextBox();
            this.gbStat1.SuspendLayout();
            this.SuspendLayout();

            this.gbStat1.Controls.Add(this.tbxPreview);
            this.gbStat1.Location = new System.Drawing.Point(0, 86);
            this.gbStat1.Name = "gbStat1";
            this.gbStat1.Size = new System.Drawing.Size(567, 232);
            this.gbStat1.TabIndex = 0;
            this.gbStat1.TabStop = false;
            this.gbStat1.Text = "Preview";

            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(6, 9);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(42, 13);
            this.lblStat1.TabIndex = 1;
            this.lblStat1.Text = "Format:";

            this.dlFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlFormat.FormattingEnabled = true;
            this.dlFormat.Items.AddRange(new object[] {
                "Delimited",
                "Columnar"});
            this.dlFormat.Location = new System.Drawing.Point(89, 6);
            this.dlFormat.Name = "dlFormat";
            this.dlFormat.Size = new System.Drawing.Size(121, 21);
            this.dlFormat.TabIndex = 2;
            this.dlFormat.SelectedIndexChanged += new System.EventHandler(this.dlFormat_SelectedIndexChanged);

            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(6, 35);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(73, 13);
            this.lblStat2.TabIndex = 1;
            this.lblStat2.Text = "Field delimiter:";

            this.dlDelimiter.FormattingEnabled = true;
            this.dlDelimiter.Items.AddRange(new object[] {
                "{Space}",
                "{Tab}",
                ",",
                ";",
                ":",
                "="});
            this.dlDelimiter.Location = new System.Drawing.Point(89, 32);
            this.dlDelimiter.Name = "dlDelimiter";
            this.dlDelimiter.Size = new System.Drawing.Size(90, 21);
            this.dlDelimiter.TabIndex = 2;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Text qualifier:";

            this.dlQualifier.FormattingEnabled = true;
            this.dlQualifier.Items.AddRange(new object[] {
                "\"",
                "'",
                "{None}"});
            this.dlQualifier.Location = new System.Drawing.Point(89, 59);
            this.dlQualifier.Name = "dlQualifier";
            this.dlQualifier.Size = new System.Drawing.Size(90, 21);
            this.dlQualifier.TabIndex = 2;

            this.tbxFormatDesc.Location = new System.Drawing.Point(241, 6);
            this.tbxFormatDesc.Multiline = true;
            this.tbxFormatDesc.Name = "tbxFormatDesc";
            this.tbxFormatDesc.ReadOnly = true;
            this.tbxFormatDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxFormatDesc.Size = new System.Drawing.Size(320, 74);
            this.tbxFormatDesc.TabIndex = 3;

            this.tbxPreview.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbxPreview.Location = new System.Drawing.Point(4, 19);
            this.tbxPreview.Multiline = true;
            this.tbxPreview.Name = "tbxPreview";
            this.tbxPreview.ReadOnly = true;
            this.tbxPreview.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxPreview.Size = new System.Drawing.Size(557, 207);
            this.tbxPreview.TabIndex = 0;
            this.tbxPreview.WordWrap = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbxFormatDesc);
            this.Controls.Add(this.dlQualifier);
            this.Controls.Add(this.dlDelimiter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dlFormat);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.gbStat1);
            this.Name = "ImpWiz_Page2";
            this.Size = new System.Drawing.Size(570, 319);
            this.gbStat1.ResumeLayout(false);
            this.gbStat1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
