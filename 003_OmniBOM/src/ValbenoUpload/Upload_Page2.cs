/*
 * Second page of the upload wizard, where the user picks where imported rows go: into the data set
 * only (mode 0), into one top-level item with part number, revision and an optional change (mode
 * 1), or into several top-level items under one change (mode 2). The three radio buttons all route
 * to ImportModeChanged, which enables only the inputs of the checked mode. LoadFields must run
 * before CheckForUpload or any Browse click, because those use pBOMParent for every lookup.
 * CheckForUpload checks the inputs and resolves them to IDs, returning an error text or an empty
 * string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace OmniBOM.ValbenoUpload
{
	public class Upload_Page2 : UserControl
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbl2_1;
		private System.Windows.Forms.Button btnBrowse2_1;
		private System.Windows.Forms.Label lbl1_3;
		private System.Windows.Forms.Button btnBrowse1_2;
		private System.Windows.Forms.Label lbl1_1;
		private System.Windows.Forms.Button btnBrowse1_1;
		private System.Windows.Forms.Label lbl1_2;
		public System.Windows.Forms.RadioButton rbImportMode0;
		public System.Windows.Forms.RadioButton rbImportMode1;
		public System.Windows.Forms.RadioButton rbImportMode2;
		public System.Windows.Forms.TextBox tbxECO_2;
		public System.Windows.Forms.TextBox tbxECO_1;
		public System.Windows.Forms.TextBox tbxPN_1;
		public System.Windows.Forms.TextBox tbxRev;
		private System.Windows.Forms.Label lblSep1;
		private System.Windows.Forms.Label lblSep2;
		/// <summary>
		/// Set only by LoadFields and null until then.
		/// </summary>
		public OmniBOMView pBOMParent;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rbImportMode0 = new System.Windows.Forms.RadioButton();
			this.rbImportMode1 = new System.Windows.Forms.RadioButton();
			this.rbImportMode2 = new System.Windows.Forms.RadioButton();
			this.lbl2_1 = new System.Windows.Forms.Label();
			this.tbxECO_2 = new System.Windows.Forms.TextBox();
			this.btnBrowse2_1 = new System.Windows.Forms.Button();
			this.lbl1_3 = new System.Windows.Forms.Label();
			this.tbxECO_1 = new System.Windows.Forms.TextBox();
			this.btnBrowse1_2 = new System.Windows.Forms.Button();
			this.lbl1_1 = new System.Windows.Forms.Label();
			this.tbxPN_1 = new System.Windows.Forms.TextBox();
			this.btnBrowse1_1 = new System.Windows.Forms.Button();
			this.lbl1_2 = new System.Windows.Forms.Label();
			this.tbxRev = new System.Windows.Forms.TextBox();
			this.lblSep1 = new System.Windows.Forms.Label();
			this.lblSep2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rbImportMode0
			// 
			this.rbImportMode0.AutoSize = true;
			this.rbImportMode0.Checked = true;
			this.rbImportMode0.Location = new System.Drawing.Point(3, 8);
			this.rbImportMode0.Name = "rbImportMode0";
			this.rbImportMode0.Size = new System.Drawing.Size(129, 17);
			this.rbImportMode0.TabIndex = 0;
			this.rbImportMode0.TabStop = true;
			this.rbImportMode0.Text = "Import to data set only";
			this.rbImportMode0.UseVisualStyleBackColor = true;
			this.rbImportMode0.CheckedChanged += new System.EventHandler(this.OnImportModeChanged);
			// 
			// rbImportMode1
			// 
			this.rbImportMode1.AutoSize = true;
			this.rbImportMode1.Location = new System.Drawing.Point(3, 60);
			this.rbImportMode1.Name = "rbImportMode1";
			this.rbImportMode1.Size = new System.Drawing.Size(170, 17);
			this.rbImportMode1.TabIndex = 1;
			this.rbImportMode1.Text = "Import to a single top level item";
			this.rbImportMode1.UseVisualStyleBackColor = true;
			this.rbImportMode1.CheckedChanged += new System.EventHandler(this.OnImportModeChanged);
			// 
			// rbImportMode2
			// 
			this.rbImportMode2.AutoSize = true;
			this.rbImportMode2.Location = new System.Drawing.Point(3, 199);
			this.rbImportMode2.Name = "rbImportMode2";
			this.rbImportMode2.Size = new System.Drawing.Size(174, 17);
			this.rbImportMode2.TabIndex = 8;
			this.rbImportMode2.Text = "Import to multiple top level items";
			this.rbImportMode2.UseVisualStyleBackColor = true;
			this.rbImportMode2.CheckedChanged += new System.EventHandler(this.OnImportModeChanged);
			// 
			// lbl2_1
			// 
			this.lbl2_1.AutoSize = true;
			this.lbl2_1.Location = new System.Drawing.Point(25, 225);
			this.lbl2_1.Name = "lbl2_1";
			this.lbl2_1.Size = new System.Drawing.Size(118, 13);
			this.lbl2_1.TabIndex = 9;
			this.lbl2_1.Text = "Import to Change/ECO:";
			// 
			// tbxECO_2
			// 
			this.tbxECO_2.Location = new System.Drawing.Point(149, 222);
			this.tbxECO_2.Name = "tbxECO_2";
			this.tbxECO_2.Size = new System.Drawing.Size(192, 20);
			this.tbxECO_2.TabIndex = 10;
			// 
			// btnBrowse2_1
			// 
			this.btnBrowse2_1.Location = new System.Drawing.Point(342, 220);
			this.btnBrowse2_1.Name = "btnBrowse2_1";
			this.btnBrowse2_1.Size = new System.Drawing.Size(55, 23);
			this.btnBrowse2_1.TabIndex = 11;
			this.btnBrowse2_1.Text = "Browse";
			this.btnBrowse2_1.UseVisualStyleBackColor = true;
			this.btnBrowse2_1.Click += new System.EventHandler(this.btnBrowse2_1_Click);
			// 
			// lbl1_3
			// 
			this.lbl1_3.AutoSize = true;
			this.lbl1_3.Location = new System.Drawing.Point(37, 137);
			this.lbl1_3.Name = "lbl1_3";
			this.lbl1_3.Size = new System.Drawing.Size(106, 13);
			this.lbl1_3.TabIndex = 5;
			this.lbl1_3.Text = "Under Change/ECO:";
			// 
			// tbxECO_1
			// 
			this.tbxECO_1.Location = new System.Drawing.Point(149, 134);
			this.tbxECO_1.Name = "tbxECO_1";
			this.tbxECO_1.Size = new System.Drawing.Size(192, 20);
			this.tbxECO_1.TabIndex = 6;
			// 
			// btnBrowse1_2
			// 
			this.btnBrowse1_2.Location = new System.Drawing.Point(342, 132);
			this.btnBrowse1_2.Name = "btnBrowse1_2";
			this.btnBrowse1_2.Size = new System.Drawing.Size(55, 23);
			this.btnBrowse1_2.TabIndex = 7;
			this.btnBrowse1_2.Text = "Browse";
			this.btnBrowse1_2.UseVisualStyleBackColor = true;
			this.btnBrowse1_2.Click += new System.EventHandler(this.btnBrowse1_2_Click);
			// 
			// lbl1_1
			// 
			this.lbl1_1.AutoSize = true;
			this.lbl1_1.Location = new System.Drawing.Point(40, 86);
			this.lbl1_1.Name = "lbl1_1";
			this.lbl1_1.Size = new System.Drawing.Size(103, 13);
			this.lbl1_1.TabIndex = 2;
			this.lbl1_1.Text = "Import to Item/BOM:";
			// 
			// tbxPN_1
			// 
			this.tbxPN_1.Location = new System.Drawing.Point(149, 83);
			this.tbxPN_1.Name = "tbxPN_1";
			this.tbxPN_1.Size = new System.Drawing.Size(192, 20);
			this.tbxPN_1.TabIndex = 3;
			// 
			// btnBrowse1_1
			// 
			this.btnBrowse1_1.Location = new System.Drawing.Point(342, 81);
			this.btnBrowse1_1.Name = "btnBrowse1_1";
			this.btnBrowse1_1.Size = new System.Drawing.Size(55, 23);
			this.btnBrowse1_1.TabIndex = 4;
			this.btnBrowse1_1.Text = "Browse";
			this.btnBrowse1_1.UseVisualStyleBackColor = true;
			this.btnBrowse1_1.Click += new System.EventHandler(this.btnBrowse1_1_Click);
			// 
			// lbl1_2
			// 
			this.lbl1_2.AutoSize = true;
			this.lbl1_2.Location = new System.Drawing.Point(113, 111);
			this.lbl1_2.Name = "lbl1_2";
			this.lbl1_2.Size = new System.Drawing.Size(30, 13);
			this.lbl1_2.TabIndex = 2;
			this.lbl1_2.Text = "Rev:";
			// 
			// tbxRev
			// 
			this.tbxRev.Location = new System.Drawing.Point(149, 108);
			this.tbxRev.Name = "tbxRev";
			this.tbxRev.Size = new System.Drawing.Size(192, 20);
			this.tbxRev.TabIndex = 3;
			// 
			// lblSep1
			// 
			this.lblSep1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSep1.Location = new System.Drawing.Point(23, 42);
			this.lblSep1.Name = "lblSep1";
			this.lblSep1.Size = new System.Drawing.Size(374, 2);
			this.lblSep1.TabIndex = 2;
			// 
			// lblSep2
			// 
			this.lblSep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSep2.Location = new System.Drawing.Point(23, 181);
			this.lblSep2.Name = "lblSep2";
			this.lblSep2.Size = new System.Drawing.Size(374, 2);
			this.lblSep2.TabIndex = 2;
			// 
			// Upload_Page2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnBrowse1_1);
			this.Controls.Add(this.btnBrowse1_2);
			this.Controls.Add(this.tbxRev);
			this.Controls.Add(this.tbxPN_1);
			this.Controls.Add(this.tbxECO_1);
			this.Controls.Add(this.lbl1_2);
			this.Controls.Add(this.lblSep2);
			this.Controls.Add(this.lblSep1);
			this.Controls.Add(this.lbl1_1);
			this.Controls.Add(this.btnBrowse2_1);
			this.Controls.Add(this.lbl1_3);
			this.Controls.Add(this.tbxECO_2);
			this.Controls.Add(this.lbl2_1);
			this.Controls.Add(this.rbImportMode2);
			this.Controls.Add(this.rbImportMode1);
			this.Controls.Add(this.rbImportMode0);
			this.Name = "Upload_Page2";
			this.Size = new System.Drawing.Size(400, 270);
			this.Load += new System.EventHandler(this.Upload_Page2_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		public Upload_Page2()
		{
			InitializeComponent();
		}

		private void Upload_Page2_Load(object sender, System.EventArgs e)
		{
			// Mode 0 is already checked by the designer, so no CheckedChanged may fire here; the
			// explicit call keeps the enabled fields in step with the buttons.
			this.rbImportMode0.Checked = true;
			this.rbImportMode1.Checked = false;
			this.rbImportMode2.Checked = false;
			this.ImportModeChanged();
		}

		public void LoadFields(OmniBOMView pRent)
		{
			this.pBOMParent = pRent;
		}

		/// <summary>
		/// Mode 2 needs a mapped parent part number column. It is re-enabled first, so a mapping
		/// added after going back to page 1 brings the option back.
		/// </summary>
		public void LoadSettings(bool bParentPNColMapped)
		{
			this.rbImportMode2.Enabled = true;
			if (bParentPNColMapped == false)
			{
				// Moving the selection to mode 0 before disabling keeps a disabled button from
				// staying checked.
				if (this.rbImportMode2.Checked)
				{
					this.rbImportMode0.Checked = true;
					this.rbImportMode1.Checked = false;
					this.rbImportMode2.Checked = false;
				}
				this.rbImportMode2.Enabled = false;
			}
			// Called directly because CheckedChanged does not fire when nothing changed.
			this.ImportModeChanged();
		}

		private void OnImportModeChanged(object sender, System.EventArgs e)
		{
			this.ImportModeChanged();
		}

		/// <summary>
		/// Mode 0 has no inputs, so when it is checked every field below is disabled.
		/// </summary>
		public void ImportModeChanged()
		{
			this.lbl1_1.Enabled = this.rbImportMode1.Checked;
			this.lbl1_2.Enabled = this.rbImportMode1.Checked;
			this.lbl1_3.Enabled = this.rbImportMode1.Checked;
			this.tbxPN_1.Enabled = this.rbImportMode1.Checked;
			this.tbxRev.Enabled = this.rbImportMode1.Checked;
			this.btnBrowse1_1.Enabled = this.rbImportMode1.Checked;
			this.btnBrowse1_1.Enabled = this.rbImportMode1.Checked;
			this.tbxECO_1.Enabled = this.rbImportMode1.Checked;
			this.btnBrowse1_2.Enabled = this.rbImportMode1.Checked;
			this.lbl2_1.Enabled = this.rbImportMode2.Checked;
			this.tbxECO_2.Enabled = this.rbImportMode2.Checked;
			this.btnBrowse2_1.Enabled = this.rbImportMode2.Checked;
		}

		/// <summary>
		/// Out values are cleared first, so failed lookups leave them empty; "" means success. Mode
		/// 0 does no checks and returns "". Mode 1 accepts a part number without a change, or a
		/// change without a part number. For example, part number found and change blank gives item
		/// and revision IDs, an empty change ID and "".
		/// </summary>
		public string CheckForUpload(ref string strImportToChangeID, ref string strImportToItemID, ref string strImportToItemRevID)
		{
			string retStr = "";
			strImportToChangeID = "";
			strImportToItemID = "";
			strImportToItemRevID = "";
			string strECO = "";

			if (this.rbImportMode1.Checked)
			{
				strECO = this.tbxECO_1.Text.Trim();
				string strPN = this.tbxPN_1.Text.Trim();
				string strRev = this.tbxRev.Text.Trim();
				if (strPN.Length > 0)
				{
					strImportToItemID = this.pBOMParent.GetItemID(strPN);
					if (strImportToItemID.Length > 0)
					{
						// strRev goes by reference, so the revision text may be changed by the
						// lookup.
						strImportToItemRevID = this.pBOMParent.GetRevisionID(strImportToItemID, ref strRev, true);
					}
					else
					{
						retStr = "Specified item could not be found.";
					}
				}
				else if (strECO.Length < 1)
				{
					retStr = "Change/ECO and/or part number is not specified.";
				}
			}

			if (this.rbImportMode2.Checked)
			{
				strECO = this.tbxECO_2.Text.Trim();
				if (strECO.Length < 1)
				{
					retStr = "Change/ECO Number not specified.";
				}
			}

			// The change lookup runs only when no earlier error exists and some change text was
			// given. A status of "2" is rejected as already released.
			if ((retStr.Length < 1) && (strECO.Length > 0))
			{
				string strStatus = "";
				this.pBOMParent.GetChangeItemIDStatus(strECO, ref strImportToChangeID, ref strStatus);
				if (strImportToChangeID.Length < 1)
				{
					retStr = "Specified Change/ECO Number could not be found.";
				}
				else if (strStatus == "2")
				{
					retStr = "Specified Change/ECO Number is already released.";
				}
			}

			return retStr;
		}

		/// <summary>
		/// Dialog mode 2 is used for both change boxes and mode 1 for the item box; on OK the
		/// dialog's strPartNumber is copied in.
		/// </summary>
		private void btnBrowse2_1_Click(object sender, System.EventArgs e)
		{
			using (OpenValbenoBOM dlg = new OpenValbenoBOM(this.pBOMParent, 2))
			{
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.tbxECO_2.Text = dlg.strPartNumber;
				}
			}
		}

		private void btnBrowse1_2_Click(object sender, System.EventArgs e)
		{
			using (OpenValbenoBOM dlg = new OpenValbenoBOM(this.pBOMParent, 2))
			{
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.tbxECO_1.Text = dlg.strPartNumber;
				}
			}
		}


		private void btnBrowse1_1_Click(object sender, System.EventArgs e)
		{
			using (OpenValbenoBOM dlg = new OpenValbenoBOM(this.pBOMParent, 1))
			{
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The item browse also fills the revision from the dialog.
					this.tbxPN_1.Text = dlg.strPartNumber;
					this.tbxRev.Text = dlg.strRev;
				}
			}

		}

	}
}
