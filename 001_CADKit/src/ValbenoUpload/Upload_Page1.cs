using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CADKit.ValbenoUpload
{
	/// <summary>
	/// Upload wizard page 1: names the data set and maps each Valbeno import field to a BOM column.
	/// Only LoadFields knows the parent's type.
	/// </summary>
	public class Upload_Page1 : UserControl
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
		private System.Windows.Forms.Label lblStat1;
		public System.Windows.Forms.TextBox tbxDataSetName;
		private System.Windows.Forms.Label lblStat2;
		public System.Windows.Forms.ListView lvFields;
		private System.Windows.Forms.Label lblStat3;
		public System.Windows.Forms.ComboBox dlBOMField;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblStat1 = new System.Windows.Forms.Label();
			this.tbxDataSetName = new System.Windows.Forms.TextBox();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.lvFields = new System.Windows.Forms.ListView();
			this.lblStat3 = new System.Windows.Forms.Label();
			this.dlBOMField = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblStat1
			// 
			this.lblStat1.AutoSize = true;
			this.lblStat1.Location = new System.Drawing.Point(3, 8);
			this.lblStat1.Name = "lblStat1";
			this.lblStat1.Size = new System.Drawing.Size(81, 13);
			this.lblStat1.TabIndex = 0;
			this.lblStat1.Text = "Data set name:";
			// 
			// tbxDataSetName
			// 
			this.tbxDataSetName.Location = new System.Drawing.Point(90, 5);
			this.tbxDataSetName.MaxLength = 50;
			this.tbxDataSetName.Name = "tbxDataSetName";
			this.tbxDataSetName.Size = new System.Drawing.Size(307, 20);
			this.tbxDataSetName.TabIndex = 1;
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(3, 32);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(170, 13);
			this.lblStat2.TabIndex = 2;
			this.lblStat2.Text = "Map Valbeno fields to BOM fields:";
			// 
			// lvFields
			// 
			this.lvFields.FullRowSelect = true;
			this.lvFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvFields.HideSelection = false;
			this.lvFields.Location = new System.Drawing.Point(3, 48);
			this.lvFields.MultiSelect = false;
			this.lvFields.Name = "lvFields";
			this.lvFields.Size = new System.Drawing.Size(394, 188);
			this.lvFields.TabIndex = 3;
			this.lvFields.UseCompatibleStateImageBehavior = false;
			this.lvFields.View = System.Windows.Forms.View.Details;
			this.lvFields.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
			// 
			// lblStat3
			// 
			this.lblStat3.AutoSize = true;
			this.lblStat3.Location = new System.Drawing.Point(3, 246);
			this.lblStat3.Name = "lblStat3";
			this.lblStat3.Size = new System.Drawing.Size(57, 13);
			this.lblStat3.TabIndex = 4;
			this.lblStat3.Text = "BOM field:";
			// 
			// dlBOMField
			// 
			this.dlBOMField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlBOMField.FormattingEnabled = true;
			this.dlBOMField.Location = new System.Drawing.Point(90, 243);
			this.dlBOMField.Name = "dlBOMField";
			this.dlBOMField.Size = new System.Drawing.Size(307, 21);
			this.dlBOMField.TabIndex = 5;
			this.dlBOMField.SelectedIndexChanged += new System.EventHandler(this.OnBOMFieldChanged);
			// 
			// Upload_Page1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dlBOMField);
			this.Controls.Add(this.lblStat3);
			this.Controls.Add(this.lvFields);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.tbxDataSetName);
			this.Controls.Add(this.lblStat1);
			this.Name = "Upload_Page1";
			this.Size = new System.Drawing.Size(400, 270);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// The four user fields of a BOM import row, shown as "BOM Attribute: " plus the name.
		/// </summary>
		public ArrayList alBOMAttNames = new ArrayList();
		public ArrayList alBOMFields = new ArrayList();

		public Upload_Page1()
		{
			InitializeComponent();
			this.lvFields.Columns.Add("Valbeno Field");
			this.lvFields.Columns.Add("BOM Field");
			this.alBOMAttNames.AddRange(new string[] { "User Field 0", "User Field 1", "User Field 2", "User Field 3" });
		}

		/// <summary>
		/// The data set is named after the BOM window, and the BOM fields are its visible columns.
		/// </summary>
		public void LoadFields(CADKit.BOM.BOMForm pRent)
		{
			this.tbxDataSetName.Text = pRent.Text;
			this.alBOMFields = new ArrayList();
			foreach (DataGridViewColumn dgColumn in pRent.dgBOM.Columns)
			{
				if (dgColumn.Visible)
					this.alBOMFields.Add(dgColumn.HeaderText);
			}

			this.dlBOMField.Items.Clear();
			this.dlBOMField.Items.Add("");
			foreach (string strField in this.alBOMFields)
			{
				this.dlBOMField.Items.Add(strField);
			}

			ArrayList alValbenoFields = new ArrayList();
			alValbenoFields.AddRange(new string[] { "Part Number", "Qty", "Refdes", "Find Number", "Item", "UOM", "Rev", "Notes", "Alternate", "Special" });
			foreach (string strAtt in this.alBOMAttNames)
			{
				alValbenoFields.Add("BOM Attribute: " + strAtt);
			}
			alValbenoFields.Add("Parent Part Number");

			this.lvFields.Items.Clear();
			foreach (string strField in alValbenoFields)
			{
				ListViewItem lvi = new ListViewItem(strField);
				lvi.SubItems.Add(this.GetAutoAssignField(strField));
				this.lvFields.Items.Add(lvi);
			}
			this.lvFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			this.SelectionChanged();
		}

		/// <summary>
		/// The BOM column whose name equals the Valbeno field, ignoring case and spaces ("PartNumber"
		/// for "Part Number"); for a BOM attribute the part after "BOM Attribute: " is compared.
		/// Returns "" when no column matches.
		/// </summary>
		public string GetAutoAssignField(string strValbenoField)
		{
			string strFind = strValbenoField.Replace("BOM Attribute: ", "").Replace(" ", "").ToLower();
			foreach (string strField in this.alBOMFields)
			{
				if (strField.Replace(" ", "").ToLower() == strFind)
				{
					return strField;
				}
			}
			return "";
		}

		/// <summary>
		/// The BOM column mapped to the Valbeno field, or "" when it is unmapped or unknown.
		/// </summary>
		public string GetMappedBOMField(string strValbenoField)
		{
			foreach (ListViewItem lvi in this.lvFields.Items)
			{
				if (lvi.Text.ToLower() == strValbenoField.ToLower())
				{
					return lvi.SubItems[1].Text;
				}
			}
			return "";
		}

		public bool HasParentPartNumberMapped()
		{
			return (this.GetMappedBOMField("Parent Part Number").Length > 0);
		}

		/// <summary>
		/// Returns 2 to go on, or 1 with a message when the data set has no name or no part number
		/// column.
		/// </summary>
		public int GetNextPage()
		{
			string strMsg = "";
			if (this.tbxDataSetName.Text.Trim().Length < 1)
			{
				strMsg = "Data set name not specified.";
			}
			else if (this.GetMappedBOMField("Part Number").Length < 1)
			{
				strMsg = "Part Number field is not mapped to a BOM field.";
			}

			if (strMsg.Length > 0)
			{
				MessageBox.Show(strMsg, "CADKit");
				return 1;
			}
			return 2;
		}

		private void OnSelectionChanged(object sender, System.EventArgs e)
		{
			this.SelectionChanged();
		}

		/// <summary>
		/// Shows the selected row's BOM column in the drop-down; without a selection it is disabled.
		/// </summary>
		private void SelectionChanged()
		{
			this.dlBOMField.Enabled = (this.lvFields.SelectedItems.Count > 0);
			if (this.lvFields.SelectedItems.Count > 0)
			{
				this.dlBOMField.SelectedIndex = Math.Max(0, this.dlBOMField.Items.IndexOf(this.lvFields.SelectedItems[0].SubItems[1].Text));
			}
		}

		private void OnBOMFieldChanged(object sender, System.EventArgs e)
		{
			if (this.lvFields.SelectedItems.Count > 0 && this.dlBOMField.SelectedIndex > -1)
			{
				this.lvFields.SelectedItems[0].SubItems[1].Text = this.dlBOMField.Items[this.dlBOMField.SelectedIndex].ToString();
				this.lvFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			}
		}
	}
}
