using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Data.Sql;
using System.Data.OleDb;

namespace OmniBOM.Importer
{
	public class ImpWiz_Page1 : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.Label lblImpSheet;
        public System.Windows.Forms.LinkLabel lnkFileName;
        private System.Windows.Forms.GroupBox gbStat1;

        public System.Windows.Forms.Button btnFormat;
        public System.Windows.Forms.ComboBox dlImpSheet;
        public System.Windows.Forms.RadioButton rbClear;
        public System.Windows.Forms.RadioButton rbAppend;
        public System.Windows.Forms.CheckBox cbxOpt_FirstRow;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.LinkLabel lnkReload;

        public System.Windows.Forms.TextBox tbxPassword;
        public System.Windows.Forms.CheckBox cbxClearBlank;

        public ImpWiz_Page1() {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public int nFormat = 0;
        public string strImportFileName = "";
        
        public void LoadImportFile(ImporterForm pImporter, string strImportFile) {
            strImportFileName = strImportFile;

            // initialize
            lblPassword.Visible = false;
            tbxPassword.Visible = false;
            lnkReload.Visible = false;
            lnkFileName.Text = strImportFile;
            dlImpSheet.Items.Clear();
            lblImpSheet.Text = "Import sheet:";
            lblImpSheet.Enabled = false;
            dlImpSheet.Enabled = false;
            cbxOpt_FirstRow.Enabled = false;
            rbAppend.Checked = true;
            rbClear.Checked = false;

			ArrayList alSheetsEtc = new ArrayList();

			nFormat = 4;
			string strFormat = Path.GetExtension(strImportFile).ToLower();
            if (strFormat.Contains("obx") || strFormat.Contains("oxf") || strFormat.Contains("xml")) {
                // XML
                nFormat = 0;
                btnFormat.Image = Properties.Resources.valbeno;
                btnFormat.Text = "Valbeno XML File";
                lblImpSheet.Enabled = true;
				dlImpSheet.Enabled = true;
				ValbenoXMLFileReader pXML = new ValbenoXMLFileReader(strImportFile);
				pXML.GetBOMSheets(ref alSheetsEtc);
			} else if (strFormat.Contains("xls") || strFormat.Contains("xlt") || strFormat.Contains("xlm") || strFormat.Contains("xlsx") || strFormat.Contains("xltx")) {
                // Microsoft Excel
                nFormat = 1;
                btnFormat.Image = Properties.Resources.excel;
				if (strFormat.Contains("xlsx") || strFormat.Contains("xltx")) {
					nFormat = 2;
					btnFormat.Image = Properties.Resources.excel2;
				}
                btnFormat.Text = "Microsoft Excel";
                lblImpSheet.Enabled = true;
                dlImpSheet.Enabled = true;
                cbxOpt_FirstRow.Enabled = true;
				ValbenoExcelFileReader pExcel = new ValbenoExcelFileReader(strImportFile);
				pExcel.GetSheets(ref alSheetsEtc);
			} else if (strFormat.Contains("csv")) {
                // CSV
                nFormat = 3;
                btnFormat.Image = Properties.Resources.csv;
                btnFormat.Text = "Text/CSV";
            } else if (strFormat.Contains("mdb") || strFormat.Contains("accdb")) {
                // MS Access
                nFormat = 5;
                btnFormat.Image = Properties.Resources.access;
				if (strFormat.Contains("accdb")) {
					nFormat = 6;
					btnFormat.Image = Properties.Resources.access2;
				}
                btnFormat.Text = "Microsoft Access";
                lblImpSheet.Text = "Import table:";
                lblImpSheet.Enabled = true;
                dlImpSheet.Enabled = true;
                lblPassword.Visible = true;
                tbxPassword.Visible = true;
                lnkReload.Visible = true;

				ValbenoAccessFileReader pAccess = new ValbenoAccessFileReader(strImportFileName);
				pAccess.strDBPwd = tbxPassword.Text;
				pAccess.GetTables(ref alSheetsEtc);
			} else {
                // text
                btnFormat.Image = Properties.Resources.text;
                btnFormat.Text = "Text File";
            }
            
            if (alSheetsEtc.Count > 0) {
				foreach (string str in alSheetsEtc) {
					dlImpSheet.Items.Add(str);
                }
                dlImpSheet.SelectedIndex = 0;   
            }

			pImporter.nFormat = nFormat;

            // "ClearBlank" is only for append
            AppendToBOMChanged();
        }

        private void OnClickLinkFile(object sender, LinkLabelLinkClickedEventArgs e) {
            using (Process p1 = new Process()) {
                p1.EnableRaisingEvents = false;
                p1.StartInfo.FileName = lnkFileName.Text;
                p1.Start();
            }
        }

        private void OnAppendToBOMChanged(object sender, EventArgs e) {
            AppendToBOMChanged();
        }

        private void AppendToBOMChanged() {
            // "ClearBlank" is only for append
            cbxClearBlank.Enabled = rbAppend.Checked;
        }

        private void ImpWiz_Page1_Load(object sender, EventArgs e) {

        }

        private void OnReloadClick(object sender, LinkLabelLinkClickedEventArgs e) {
            Reload();
        }

        private void Reload() {
            ArrayList alSheetsEtc = new ArrayList();

            dlImpSheet.Items.Clear();

            if (nFormat == 5 || nFormat == 6) {
                // MS Access
                ValbenoAccessFileReader pAccess = new ValbenoAccessFileReader(strImportFileName);
                pAccess.strDBPwd = tbxPassword.Text;
                pAccess.GetTables(ref alSheetsEtc);
            }

            if (alSheetsEtc.Count > 0) {
				foreach (string str in alSheetsEtc) {
					dlImpSheet.Items.Add(str);
				}
                dlImpSheet.SelectedIndex = 0;   
            }
        }

        public int GetNextPage() {
            int iNextPage = 4;

            string strMsg = "";

            if (nFormat == 0 || nFormat == 1 || nFormat == 2 || nFormat == 5 || nFormat == 6) {
                // a sheet must be selected
                if (dlImpSheet.Items.Count < 1) {
                    strMsg = "No sheets/tables to import";
                } else if (dlImpSheet.SelectedItem == null) {
                    strMsg = "No sheet/table selected to import";
                }
            }
            if (strMsg.Length > 0) {
                // error: no sheet selected
                iNextPage = 1;
                MessageBox.Show(strMsg, "OmniBOM");
            } else if (nFormat == 3 || nFormat == 4) {
                // text
                iNextPage = 2;
            }

            return iNextPage;
        }

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblStat1 = new System.Windows.Forms.Label();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.lnkFileName = new System.Windows.Forms.LinkLabel();
            this.lblImpSheet = new System.Windows.Forms.Label();
            this.dlImpSheet = new System.Windows.Forms.ComboBox();
            this.gbStat1 = new System.Windows.Forms.GroupBox();
            this.rbClear = new System.Windows.Forms.RadioButton();
            this.rbAppend = new System.Windows.Forms.RadioButton();
            this.cbxClearBlank = new System.Windows.Forms.CheckBox();
            this.cbxOpt_FirstRow = new System.Windows.Forms.CheckBox();
            this.btnFormat = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.lnkReload = new System.Windows.Forms.LinkLabel();
            this.gbStat1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(3, 14);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(58, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Import File:";
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(3, 43);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(61, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "File Format:";
            // 
            // lnkFileName
            // 
            this.lnkFileName.AutoSize = true;
            this.lnkFileName.Location = new System.Drawing.Point(80, 14);
            this.lnkFileName.Name = "lnkFileName";
            this.lnkFileName.Size = new System.Drawing.Size(86, 13);
            this.lnkFileName.TabIndex = 1;
            this.lnkFileName.TabStop = true;
            this.lnkFileName.Text = "Import File Name";
            this.lnkFileName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClickLinkFile);
            // 
            // lblImpSheet
            // 
            this.lblImpSheet.AutoSize = true;
            this.lblImpSheet.Location = new System.Drawing.Point(3, 103);
            this.lblImpSheet.Name = "lblImpSheet";
            this.lblImpSheet.Size = new System.Drawing.Size(68, 13);
            this.lblImpSheet.TabIndex = 4;
            this.lblImpSheet.Text = "Import sheet:";
            // 
            // dlImpSheet
            // 
            this.dlImpSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlImpSheet.FormattingEnabled = true;
            this.dlImpSheet.Location = new System.Drawing.Point(83, 100);
            this.dlImpSheet.Name = "dlImpSheet";
            this.dlImpSheet.Size = new System.Drawing.Size(476, 21);
            this.dlImpSheet.TabIndex = 5;
            // 
            // gbStat1
            // 
            this.gbStat1.Controls.Add(this.rbClear);
            this.gbStat1.Controls.Add(this.rbAppend);
            this.gbStat1.Controls.Add(this.cbxClearBlank);
            this.gbStat1.Controls.Add(this.cbxOpt_FirstRow);
            this.gbStat1.Location = new System.Drawing.Point(6, 141);
            this.gbStat1.Name = "gbStat1";
            this.gbStat1.Size = new System.Drawing.Size(553, 153);
            this.gbStat1.TabIndex = 6;
            this.gbStat1.TabStop = false;
            this.gbStat1.Text = "Options";
            // 
            // rbClear
            // 
            this.rbClear.AutoSize = true;
            this.rbClear.Location = new System.Drawing.Point(16, 112);
            this.rbClear.Name = "rbClear";
            this.rbClear.Size = new System.Drawing.Size(114, 17);
            this.rbClear.TabIndex = 2;
            this.rbClear.TabStop = true;
            this.rbClear.Text = "Clear existing BOM";
            this.rbClear.UseVisualStyleBackColor = true;
            this.rbClear.CheckedChanged += new System.EventHandler(this.OnAppendToBOMChanged);
            // 
            // rbAppend
            // 
            this.rbAppend.AutoSize = true;
            this.rbAppend.Location = new System.Drawing.Point(16, 66);
            this.rbAppend.Name = "rbAppend";
            this.rbAppend.Size = new System.Drawing.Size(139, 17);
            this.rbAppend.TabIndex = 1;
            this.rbAppend.TabStop = true;
            this.rbAppend.Text = "Append to existing BOM";
            this.rbAppend.UseVisualStyleBackColor = true;
            this.rbAppend.CheckedChanged += new System.EventHandler(this.OnAppendToBOMChanged);
            // 
            // cbxClearBlank
            // 
            this.cbxClearBlank.AutoSize = true;
            this.cbxClearBlank.Checked = true;
            this.cbxClearBlank.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxClearBlank.Location = new System.Drawing.Point(32, 89);
            this.cbxClearBlank.Name = "cbxClearBlank";
            this.cbxClearBlank.Size = new System.Drawing.Size(148, 17);
            this.cbxClearBlank.TabIndex = 0;
            this.cbxClearBlank.Text = "Clear blank rows/columns";
            this.cbxClearBlank.UseVisualStyleBackColor = true;
            // 
            // cbxOpt_FirstRow
            // 
            this.cbxOpt_FirstRow.AutoSize = true;
            this.cbxOpt_FirstRow.Checked = true;
            this.cbxOpt_FirstRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxOpt_FirstRow.Location = new System.Drawing.Point(16, 29);
            this.cbxOpt_FirstRow.Name = "cbxOpt_FirstRow";
            this.cbxOpt_FirstRow.Size = new System.Drawing.Size(164, 17);
            this.cbxOpt_FirstRow.TabIndex = 0;
            this.cbxOpt_FirstRow.Text = "First row contains field names";
            this.cbxOpt_FirstRow.UseVisualStyleBackColor = true;
            // 
            // btnFormat
            // 
            this.btnFormat.AutoSize = true;
            this.btnFormat.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnFormat.FlatAppearance.BorderSize = 0;
            this.btnFormat.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnFormat.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFormat.Image = Properties.Resources.import;
            this.btnFormat.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnFormat.Location = new System.Drawing.Point(79, 36);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new System.Drawing.Size(82, 26);
            this.btnFormat.TabIndex = 3;
            this.btnFormat.Text = "Text File";
            this.btnFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFormat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFormat.UseVisualStyleBackColor = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 72);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password:";
            // 
            // tbxPassword
            // 
            this.tbxPassword.Location = new System.Drawing.Point(83, 69);
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.Size = new System.Drawing.Size(185, 20);
            this.tbxPassword.TabIndex = 7;
            this.tbxPassword.UseSystemPasswordChar = true;
            // 
            // lnkReload
            // 
            this.lnkReload.AutoSize = true;
            this.lnkReload.Location = new System.Drawing.Point(274, 72);
            this.lnkReload.Name = "lnkReload";
            this.lnkReload.Size = new System.Drawing.Size(84, 13);
            this.lnkReload.TabIndex = 9;
            this.lnkReload.TabStop = true;
            this.lnkReload.Text = "Reload/Re-read";
            this.lnkReload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnReloadClick);
            // 
            // ImpWiz_Page1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkReload);
            this.Controls.Add(this.tbxPassword);
            this.Controls.Add(this.btnFormat);
            this.Controls.Add(this.gbStat1);
            this.Controls.Add(this.dlImpSheet);
            this.Controls.Add(this.lnkFileName);
            this.Controls.Add(this.lblImpSheet);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.lblStat1);
            this.Name = "ImpWiz_Page1";
            this.Size = new System.Drawing.Size(570, 319);
            this.Load += new System.EventHandler(this.ImpWiz_Page1_Load);
            this.gbStat1.ResumeLayout(false);
            this.gbStat1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
