/*
 * Shows a dialog that collects one document's check-in properties. The constructor fills the
 * controls from the caller's values and locks the fields that mode 1 can't change. Browse picks a
 * file and retitles it. OK trims each text into the public fields and closes with DialogResult.OK.
 * Cancel closes through the form's CancelButton and leaves the public fields unset. Titles are
 * derived through the parent chain's GetFileName, so pDlgParent must lead to a frame.
 */
using System;
using System.Windows.Forms;

namespace CADKit.BOM
{
    /// <summary>
    /// Properties of a document for check-in. Mode 0 adds a document: every field can be set and
    /// the file browsed. Mode 1 edits the selected documents: only Type, Vault, Version and the
    /// location (vaulted or linked) apply to them, so the other fields are read-only. The results
    /// are read from the public fields after DialogResult.OK.
    /// </summary>
    public class DocumentProps : Form
    {
        /// <summary>
        /// Reached as pDlgParent.pBOMForm.pKitFrame to turn file names into titles. It must be
        /// non-null when Browse is used, or in mode 0 when no title is given.
        /// </summary>
        public DocumentCheckin pDlgParent;
        public int nMode;
        public string strPartNumber;
        public string strFileURL;
        public string strTitle;
        public string strType;
        public string strVault;
        public string strVersion;
        public bool bIsVaulted;
        private Label lblStat1;
        private TextBox tbxPartNumber;
        private Label lblStat2;
        private TextBox tbxFile;
        private Button btnBrowse;
        private Label lblStat3;
        private TextBox tbxTitle;
        private Label lblStat4;
        private TextBox tbxType;
        private Label lblStat5;
        private TextBox tbxVault;
        private Label lblStat6;
        private TextBox tbxVersion;
        private Label lblStat7;
        private ComboBox dlLocation;
        private Button btnOK;
        private Button btnCancel;

        public DocumentProps(DocumentCheckin pRent, int nOpenMode, string strInPartNumber, string strInFileURL, string strInTitle, string strInType, string strInVault, string strInVersion, bool bInIsVaulted)
        {
            this.pDlgParent = pRent;
            this.nMode = nOpenMode;
            this.InitializeComponent();
            this.tbxPartNumber.Text = strInPartNumber;
            this.tbxFile.Text = strInFileURL;
            this.tbxTitle.Text = strInTitle;
            this.tbxType.Text = strInType;
            this.tbxVault.Text = strInVault;
            this.tbxVersion.Text = strInVersion;
            // Index 0 is "Vaulted" and 1 is "Linked", in the item order set in
            // InitializeComponent; OnOK maps index 0 back to bIsVaulted.
            this.dlLocation.SelectedIndex = bInIsVaulted ? 0 : 1;
            // A new document is titled after its file unless a title is given.
            if (this.nMode == 0 && strInTitle.Length < 1)
                this.tbxTitle.Text = this.pDlgParent.pBOMForm.pKitFrame.GetFileName(strInFileURL, false);
            if (this.nMode == 1)
            {
                this.Text = "Edit Documents";
                this.tbxPartNumber.ReadOnly = true;
                this.tbxFile.ReadOnly = true;
                this.tbxTitle.ReadOnly = true;
                this.btnBrowse.Enabled = false;
            }
        }

        private void OnBrowse(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "All Files (*.*)|*.*";
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            this.tbxFile.Text = openFileDialog.FileName;
            // Browsing always replaces the title with the chosen file's name without extension,
            // even a title typed before; e.g. C:\docs\spec.pdf gives "spec".
            this.tbxTitle.Text = this.pDlgParent.pBOMForm.pKitFrame.GetFileName(openFileDialog.FileName, false);
        }

        private void OnOK(object sender, EventArgs e)
        {
            // Every value is trimmed, so after OK a blank entry comes back as "" rather than null.
            this.strPartNumber = this.tbxPartNumber.Text.Trim();
            this.strFileURL = this.tbxFile.Text.Trim();
            this.strTitle = this.tbxTitle.Text.Trim();
            this.strType = this.tbxType.Text.Trim();
            this.strVault = this.tbxVault.Text.Trim();
            this.strVersion = this.tbxVersion.Text.Trim();
            this.bIsVaulted = this.dlLocation.SelectedIndex == 0;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblStat1 = new System.Windows.Forms.Label();
            this.tbxPartNumber = new System.Windows.Forms.TextBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.tbxFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.tbxTitle = new System.Windows.Forms.TextBox();
            this.lblStat4 = new System.Windows.Forms.Label();
            this.tbxType = new System.Windows.Forms.TextBox();
            this.lblStat5 = new System.Windows.Forms.Label();
            this.tbxVault = new System.Windows.Forms.TextBox();
            this.lblStat6 = new System.Windows.Forms.Label();
            this.tbxVersion = new System.Windows.Forms.TextBox();
            this.lblStat7 = new System.Windows.Forms.Label();
            this.dlLocation = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(12, 15);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(69, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Part Number:";
            // 
            // tbxPartNumber
            // 
            this.tbxPartNumber.Location = new System.Drawing.Point(90, 12);
            this.tbxPartNumber.Name = "tbxPartNumber";
            this.tbxPartNumber.Size = new System.Drawing.Size(300, 20);
            this.tbxPartNumber.TabIndex = 1;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(12, 41);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(26, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "File:";
            // 
            // tbxFile
            // 
            this.tbxFile.Location = new System.Drawing.Point(90, 38);
            this.tbxFile.Name = "tbxFile";
            this.tbxFile.Size = new System.Drawing.Size(269, 20);
            this.tbxFile.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(365, 36);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(25, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.OnBrowse);
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(12, 67);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(30, 13);
            this.lblStat3.TabIndex = 5;
            this.lblStat3.Text = "Title:";
            // 
            // tbxTitle
            // 
            this.tbxTitle.Location = new System.Drawing.Point(90, 64);
            this.tbxTitle.Name = "tbxTitle";
            this.tbxTitle.Size = new System.Drawing.Size(300, 20);
            this.tbxTitle.TabIndex = 6;
            // 
            // lblStat4
            // 
            this.lblStat4.AutoSize = true;
            this.lblStat4.Location = new System.Drawing.Point(12, 93);
            this.lblStat4.Name = "lblStat4";
            this.lblStat4.Size = new System.Drawing.Size(34, 13);
            this.lblStat4.TabIndex = 7;
            this.lblStat4.Text = "Type:";
            // 
            // tbxType
            // 
            this.tbxType.Location = new System.Drawing.Point(90, 90);
            this.tbxType.Name = "tbxType";
            this.tbxType.Size = new System.Drawing.Size(300, 20);
            this.tbxType.TabIndex = 8;
            // 
            // lblStat5
            // 
            this.lblStat5.AutoSize = true;
            this.lblStat5.Location = new System.Drawing.Point(12, 119);
            this.lblStat5.Name = "lblStat5";
            this.lblStat5.Size = new System.Drawing.Size(34, 13);
            this.lblStat5.TabIndex = 9;
            this.lblStat5.Text = "Vault:";
            // 
            // tbxVault
            // 
            this.tbxVault.Location = new System.Drawing.Point(90, 116);
            this.tbxVault.Name = "tbxVault";
            this.tbxVault.Size = new System.Drawing.Size(300, 20);
            this.tbxVault.TabIndex = 10;
            // 
            // lblStat6
            // 
            this.lblStat6.AutoSize = true;
            this.lblStat6.Location = new System.Drawing.Point(12, 145);
            this.lblStat6.Name = "lblStat6";
            this.lblStat6.Size = new System.Drawing.Size(45, 13);
            this.lblStat6.TabIndex = 11;
            this.lblStat6.Text = "Version:";
            // 
            // tbxVersion
            // 
            this.tbxVersion.Location = new System.Drawing.Point(90, 142);
            this.tbxVersion.Name = "tbxVersion";
            this.tbxVersion.Size = new System.Drawing.Size(100, 20);
            this.tbxVersion.TabIndex = 12;
            // 
            // lblStat7
            // 
            this.lblStat7.AutoSize = true;
            this.lblStat7.Location = new System.Drawing.Point(12, 171);
            this.lblStat7.Name = "lblStat7";
            this.lblStat7.Size = new System.Drawing.Size(51, 13);
            this.lblStat7.TabIndex = 13;
            this.lblStat7.Text = "Location:";
            // 
            // dlLocation
            // 
            this.dlLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlLocation.FormattingEnabled = true;
            this.dlLocation.Items.AddRange(new object[] {
            "Vaulted",
            "Linked"});
            this.dlLocation.Location = new System.Drawing.Point(90, 168);
            this.dlLocation.Name = "dlLocation";
            this.dlLocation.Size = new System.Drawing.Size(100, 21);
            this.dlLocation.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(234, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DocumentProps
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 237);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dlLocation);
            this.Controls.Add(this.lblStat7);
            this.Controls.Add(this.tbxVersion);
            this.Controls.Add(this.lblStat6);
            this.Controls.Add(this.tbxVault);
            this.Controls.Add(this.lblStat5);
            this.Controls.Add(this.tbxType);
            this.Controls.Add(this.lblStat4);
            this.Controls.Add(this.tbxTitle);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbxFile);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.tbxPartNumber);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentProps";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Document";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
