/*
 * Edits five check-in defaults kept in the "DocumentCheckIn" section of the "CADKit" toolkit
 * options, reaching them through pDlgParent.pKitFrame. On Load, GetSettingNames builds parallel
 * key and default lists, the stored values are read and put into the controls. SaveSettings
 * rebuilds the same lists, replaces the values by position and writes them back.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace CADKit.Prefs
{
	/// <summary>
	/// Document Check-in page: the defaults that BOM/DocumentCheckin.cs reads from the toolkit
	/// options section "DocumentCheckIn".
	/// </summary>
	public class Prefs_DocCheckin : UserControl
	{
		private System.ComponentModel.Container components = null;
		private Label lblStat1;
		private TextBox tbxDocumentType;
		private Label lblStat2;
		private ComboBox dlDocType;
		private Label lblStat3;
		private TextBox tbxVault;
		private Label lblStat4;
		private ComboBox dlImportObject;
		private Label lblStat5;
		private TextBox tbxUploadFolder;
		private Button btnBrowse;
		public Preferences pDlgParent = null;

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblStat1 = new System.Windows.Forms.Label();
			this.tbxDocumentType = new System.Windows.Forms.TextBox();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.dlDocType = new System.Windows.Forms.ComboBox();
			this.lblStat3 = new System.Windows.Forms.Label();
			this.tbxVault = new System.Windows.Forms.TextBox();
			this.lblStat4 = new System.Windows.Forms.Label();
			this.dlImportObject = new System.Windows.Forms.ComboBox();
			this.lblStat5 = new System.Windows.Forms.Label();
			this.tbxUploadFolder = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblStat1
			// 
			this.lblStat1.AutoSize = true;
			this.lblStat1.Location = new System.Drawing.Point(4, 7);
			this.lblStat1.Name = "lblStat1";
			this.lblStat1.Text = "Default document type:";
			// 
			// tbxDocumentType
			// 
			this.tbxDocumentType.Location = new System.Drawing.Point(140, 4);
			this.tbxDocumentType.Name = "tbxDocumentType";
			this.tbxDocumentType.Size = new System.Drawing.Size(250, 20);
			this.tbxDocumentType.TabIndex = 0;
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(4, 35);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Text = "Default location:";
			// 
			// dlDocType
			// 
			this.dlDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlDocType.Items.AddRange(new object[] { "Vaulted", "Linked" });
			this.dlDocType.Location = new System.Drawing.Point(140, 32);
			this.dlDocType.Name = "dlDocType";
			this.dlDocType.Size = new System.Drawing.Size(250, 21);
			this.dlDocType.TabIndex = 1;
			// 
			// lblStat3
			// 
			this.lblStat3.AutoSize = true;
			this.lblStat3.Location = new System.Drawing.Point(4, 63);
			this.lblStat3.Name = "lblStat3";
			this.lblStat3.Text = "Default vault:";
			// 
			// tbxVault
			// 
			this.tbxVault.Location = new System.Drawing.Point(140, 60);
			this.tbxVault.Name = "tbxVault";
			this.tbxVault.Size = new System.Drawing.Size(250, 20);
			this.tbxVault.TabIndex = 2;
			// 
			// lblStat4
			// 
			this.lblStat4.AutoSize = true;
			this.lblStat4.Location = new System.Drawing.Point(4, 91);
			this.lblStat4.Name = "lblStat4";
			this.lblStat4.Text = "Default import object:";
			// 
			// dlImportObject
			// 
			this.dlImportObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlImportObject.Items.AddRange(new object[] { "Import to Items Directly", "Import to Change/ECO" });
			this.dlImportObject.Location = new System.Drawing.Point(140, 88);
			this.dlImportObject.Name = "dlImportObject";
			this.dlImportObject.Size = new System.Drawing.Size(250, 21);
			this.dlImportObject.TabIndex = 3;
			// 
			// lblStat5
			// 
			this.lblStat5.AutoSize = true;
			this.lblStat5.Location = new System.Drawing.Point(4, 119);
			this.lblStat5.Name = "lblStat5";
			this.lblStat5.Text = "File upload folder:";
			// 
			// tbxUploadFolder
			// 
			this.tbxUploadFolder.Location = new System.Drawing.Point(140, 116);
			this.tbxUploadFolder.Name = "tbxUploadFolder";
			this.tbxUploadFolder.Size = new System.Drawing.Size(218, 20);
			this.tbxUploadFolder.TabIndex = 4;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(362, 115);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(28, 22);
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// Prefs_DocCheckin
			// 
			this.Controls.Add(this.lblStat1);
			this.Controls.Add(this.tbxDocumentType);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.dlDocType);
			this.Controls.Add(this.lblStat3);
			this.Controls.Add(this.tbxVault);
			this.Controls.Add(this.lblStat4);
			this.Controls.Add(this.dlImportObject);
			this.Controls.Add(this.lblStat5);
			this.Controls.Add(this.tbxUploadFolder);
			this.Controls.Add(this.btnBrowse);
			this.Name = "Prefs_DocCheckin";
			this.Size = new System.Drawing.Size(400, 320);
			this.Load += new System.EventHandler(this.Prefs_DocCheckin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		public Prefs_DocCheckin(Preferences pRent)
		{
			pDlgParent = pRent;
			InitializeComponent();
		}

		/// <summary>
		/// Names and defaults as DocumentCheckin.LoadSettings reads them, in the same order.
		/// </summary>
		private void GetSettingNames(ref ArrayList iKeys, ref ArrayList iVals)
		{
			// Load and SaveSettings use these entries only by index 0 to 4, so adding or
			// reordering a key means changing both.
			iKeys.Add("DefaultDocumentType"); iVals.Add("");
			iKeys.Add("DefaultDocType"); iVals.Add("Vaulted");
			iKeys.Add("DefaultDocVault"); iVals.Add("");
			iKeys.Add("DefaultImportObject"); iVals.Add("1");
			iKeys.Add("DocumentCheckin-UploadFolder"); iVals.Add("");
		}

		private void Prefs_DocCheckin_Load(object sender, EventArgs e)
		{
			ArrayList iKeys = new ArrayList();
			ArrayList iVals = new ArrayList();
			GetSettingNames(ref iKeys, ref iVals);
			ArrayList ioVals = pDlgParent.pKitFrame.GetToolkitUserOptions("CADKit", "DocumentCheckIn", ref iKeys, ref iVals, true);
			tbxDocumentType.Text = ioVals[0].ToString();
			// Any stored value other than "linked" (case ignored), including empty, selects
			// Vaulted.
			dlDocType.SelectedIndex = (ioVals[1].ToString().ToLower() == "linked") ? 1 : 0;
			tbxVault.Text = ioVals[2].ToString();
			// Only "1" selects the second entry; anything else selects Import to Items Directly.
			dlImportObject.SelectedIndex = (ioVals[3].ToString() == "1") ? 1 : 0;
			tbxUploadFolder.Text = ioVals[4].ToString();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
			dlgFolder.SelectedPath = tbxUploadFolder.Text.Trim();
			if (dlgFolder.ShowDialog() == DialogResult.OK)
				tbxUploadFolder.Text = dlgFolder.SelectedPath;
		}

		public void SaveSettings()
		{
			ArrayList iKeys = new ArrayList();
			ArrayList iVals = new ArrayList();
			GetSettingNames(ref iKeys, ref iVals);
			iVals[0] = tbxDocumentType.Text.Trim();
			// Stores the item text, "Vaulted" or "Linked", which Load reads back with its
			// lower-case "linked" test.
			iVals[1] = dlDocType.Text;
			iVals[2] = tbxVault.Text.Trim();
			// Stores the index, 0 or 1, not the item text, to match the "1" test in Load.
			iVals[3] = dlImportObject.SelectedIndex.ToString();
			iVals[4] = tbxUploadFolder.Text.Trim();
			pDlgParent.pKitFrame.SetToolkitUserOptions("CADKit", "DocumentCheckIn", ref iKeys, ref iVals);
		}
	}
}
