/*
 * Previews a delimited or fixed-width import file as numbered rows in a list view and lets the
 * user pick which row holds field names and where the data begins. LoadImportData reads the file
 * with the reader chosen by the page 2 format and fills the list. It then guesses both row numbers
 * from the first two non-blank rows. A right-click menu copies the selected row's number into
 * either box. The list and both numeric boxes are public because the next page rebuilds its table
 * from them, so their 1-based row numbering must stay in step.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OmniBOM.Importer
{
	/// <summary>
	/// Summary description for ImpWiz_Page3.
	/// </summary>
	public class ImpWiz_Page3 : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Sub-item 0 of each item holds the 1-based row number, and the file's data cells start at
		/// sub-item 1.
		/// </summary>
		public System.Windows.Forms.ListView lvImportFile;
		private System.Windows.Forms.Label lblStat1;
		/// <summary>
		/// Holds a 1-based row number; 0 in this box means the file has no names row.
		/// </summary>
		public System.Windows.Forms.NumericUpDown tbxFieldNamesRow;
		public System.Windows.Forms.NumericUpDown tbxDataStartRow;
		private System.Windows.Forms.Label lblStat2;
		private System.Windows.Forms.ContextMenuStrip menuGrid;
		private System.Windows.Forms.ToolStripMenuItem namesrowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startrowToolStripMenuItem;

		protected override void Dispose( bool disposing )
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lvImportFile = new System.Windows.Forms.ListView();
			this.lblStat1 = new System.Windows.Forms.Label();
			this.tbxFieldNamesRow = new System.Windows.Forms.NumericUpDown();
			this.tbxDataStartRow = new System.Windows.Forms.NumericUpDown();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.menuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.startrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.namesrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.tbxFieldNamesRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxDataStartRow)).BeginInit();
			this.menuGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvImportFile
			// 
			this.lvImportFile.FullRowSelect = true;
			this.lvImportFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvImportFile.HideSelection = false;
			this.lvImportFile.Location = new System.Drawing.Point(4, 30);
			this.lvImportFile.MultiSelect = false;
			this.lvImportFile.Name = "lvImportFile";
			this.lvImportFile.Size = new System.Drawing.Size(563, 289);
			this.lvImportFile.TabIndex = 4;
			this.lvImportFile.UseCompatibleStateImageBehavior = false;
			this.lvImportFile.View = System.Windows.Forms.View.Details;
			this.lvImportFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUpList);
			// 
			// lblStat1
			// 
			this.lblStat1.AutoSize = true;
			this.lblStat1.Location = new System.Drawing.Point(3, 6);
			this.lblStat1.Name = "lblStat1";
			this.lblStat1.Size = new System.Drawing.Size(165, 13);
			this.lblStat1.TabIndex = 0;
			this.lblStat1.Text = "Field names row (0 for no names):";
			// 
			// tbxFieldNamesRow
			// 
			this.tbxFieldNamesRow.Location = new System.Drawing.Point(173, 4);
			this.tbxFieldNamesRow.Name = "tbxFieldNamesRow";
			this.tbxFieldNamesRow.Size = new System.Drawing.Size(60, 20);
			this.tbxFieldNamesRow.TabIndex = 1;
			// 
			// tbxDataStartRow
			// 
			this.tbxDataStartRow.Location = new System.Drawing.Point(386, 4);
			this.tbxDataStartRow.Name = "tbxDataStartRow";
			this.tbxDataStartRow.Size = new System.Drawing.Size(60, 20);
			this.tbxDataStartRow.TabIndex = 3;
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(249, 6);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(131, 13);
			this.lblStat2.TabIndex = 2;
			this.lblStat2.Text = "Begin reading data at row:";
			// 
			// menuGrid
			// 
			this.menuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.namesrowToolStripMenuItem,
            this.startrowToolStripMenuItem});
			this.menuGrid.Name = "menuGrid";
			this.menuGrid.Size = new System.Drawing.Size(199, 48);
			// 
			// startrowToolStripMenuItem
			// 
			this.startrowToolStripMenuItem.Image = global::OmniBOM.Properties.Resources.setasstart;
			this.startrowToolStripMenuItem.Name = "startrowToolStripMenuItem";
			this.startrowToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
			this.startrowToolStripMenuItem.Text = "Set as Data Start Row";
			this.startrowToolStripMenuItem.Click += new System.EventHandler(this.OnSetAsStartRow_Menu);
			// 
			// namesrowToolStripMenuItem
			// 
			this.namesrowToolStripMenuItem.Image = global::OmniBOM.Properties.Resources.setasnames;
			this.namesrowToolStripMenuItem.Name = "namesrowToolStripMenuItem";
			this.namesrowToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
			this.namesrowToolStripMenuItem.Text = "Set as Field Names Row";
			this.namesrowToolStripMenuItem.Click += new System.EventHandler(this.OnSetAsNamesRow_Menu);
			// 
			// ImpWiz_Page3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbxDataStartRow);
			this.Controls.Add(this.tbxFieldNamesRow);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.lblStat1);
			this.Controls.Add(this.lvImportFile);
			this.Name = "ImpWiz_Page3";
			this.Size = new System.Drawing.Size(570, 319);
			((System.ComponentModel.ISupportInitialize)(this.tbxFieldNamesRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxDataStartRow)).EndInit();
			this.menuGrid.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public ImpWiz_Page3()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Reads the page 2 delimiter, qualifier and format choices at the moment it is called, so
		/// page 2 must be filled in first.
		/// </summary>
		public void LoadImportData(ImporterForm pImporter)
		{
			string	strImportFile	= pImporter.strImportFile;

			string	strDelimiter	= pImporter.ucPage2.dlDelimiter.Text;
			string	strQualifier	= pImporter.ucPage2.dlQualifier.Text;
			int		nFormat			= pImporter.ucPage2.dlFormat.SelectedIndex;

			char	chQualifier		= (char)0;

			// A qualifier of "{none}" or an empty one leaves chQualifier as the null character;
			// otherwise only its first character is used.
			if (strQualifier.ToLower() != "{none}" && strQualifier.Length > 0)
				chQualifier	= strQualifier[0];

			lvImportFile.Items.Clear();

			lvImportFile.Columns.Clear();

			DataTable	dtFileData	= new DataTable();

			int nFirstImportRow	= 0;
			int	nFirstFieldRow	= 0;

			if (nFormat == 1)	// columnar (FIXED WIDTH)
			{
				ValbenoColumnarFileReader	oCReader = new ValbenoColumnarFileReader(strImportFile, strDelimiter);

				dtFileData	= oCReader.GetFileDataSource();
			}
			else
			{
				ValbenoDelimFileReader		oCReader = new ValbenoDelimFileReader(strImportFile,
					strDelimiter, chQualifier);

				dtFileData	= oCReader.GetFileDataSource(false);
			}

			// The extra first column numbers the rows, and the data column headers stay blank
			// because names come from a chosen row instead.
			lvImportFile.Columns.Add("Row");			// row counter
			foreach (DataColumn dtColumn in dtFileData.Columns)
			{
				lvImportFile.Columns.Add("");
			}

			int		nFileRows	= 1;

			int nColumns		= dtFileData.Columns.Count;

			// Fixed-width data arrives with its names already set as DataColumn names, so they are
			// shown as row 1 and the data rows start at 2.
			if (nFormat == 1)	// columnar (FIXED WIDTH)
			{
				string[]			strItemData	= new String[nColumns + 1];

				strItemData[0]		= nFileRows.ToString();

				for (int i=0; i<nColumns; i++)
				{
					strItemData[i+1]	= dtFileData.Columns[i].ColumnName;
				}

				lvImportFile.Items.Add(new ListViewItem(strItemData));

				nFileRows++;
			}

			foreach (DataRow oRow in dtFileData.Rows)
			{
				bool				bImportData	= false;
				string[]			strItemData	= new String[nColumns + 1];

				strItemData[0]		= nFileRows.ToString();

				for (int i=0; i<nColumns; i++)
				{
					string		strData	= 
						pImporter.pBOMParent.GetDataRowData(oRow, i, "");

					if (strData.Trim().Length > 0)
						bImportData		= true;

					strItemData[i+1]	= strData;
				}

				lvImportFile.Items.Add(new ListViewItem(strItemData));

				// The first non-blank row becomes the names guess and the second becomes the
				// data-start guess. For example, row 1 blank, row 2 names and row 3 data give 2
				// and 3. With only one non-blank row, the start row stays 0.
				if (bImportData)
				{
					if (nFirstFieldRow == 0)
						nFirstFieldRow	= nFileRows;
					else if (nFirstImportRow == 0)
						nFirstImportRow	= nFileRows;
				}
				
				nFileRows++;
			}

			this.tbxFieldNamesRow.Enabled	= true;
			this.tbxDataStartRow.Enabled	= true;

			// Each value must lie within the control's Minimum to Maximum range, which the
			// designer leaves at the defaults of 0 to 100; the maximum takes in every file row.
			this.tbxFieldNamesRow.Maximum	= Math.Max(100, nFileRows - 1);
			this.tbxDataStartRow.Maximum	= Math.Max(100, nFileRows - 1);
			this.tbxFieldNamesRow.Value		= nFirstFieldRow;
			this.tbxDataStartRow.Value		= nFirstImportRow;

			// Row 1 here is the names row added above, so both boxes are forced to 1 and 2 and
			// locked.
			if (nFormat == 1)	// columnar setup autoCheck
			{
				// reset
				this.tbxFieldNamesRow.Value		= 1;
				this.tbxDataStartRow.Value		= 2;
				this.tbxFieldNamesRow.Enabled	= false;
				this.tbxDataStartRow.Enabled	= false;

			}

			lvImportFile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		}

		/// <summary>
		/// Returns 4, the page that follows this one.
		/// </summary>
		public int GetNextPage()
		{
			int			nPage	= 4;

			string		strError	= "";

			if (strError.Length > 0)
			{
				nPage	= 3;

				MessageBox.Show(strError, "OmniBOM");
			}

			return nPage;
		}

		private void OnSetAsNamesRow_Menu(object sender, System.EventArgs e)
		{
			if (this.lvImportFile.SelectedIndices.Count > 0)
			{
				int	nRow	= this.lvImportFile.SelectedIndices[0];

				// SelectedIndices is 0-based while the Row column starts at 1, so index 4 sets row
				// 5, which stays within the Maximum set at load.
				this.tbxFieldNamesRow.Value		= nRow+1;
			}

		}

		private void OnSetAsStartRow_Menu(object sender, System.EventArgs e)
		{
			if (this.lvImportFile.SelectedIndices.Count > 0)
			{
				int	nRow	= this.lvImportFile.SelectedIndices[0];

				this.tbxDataStartRow.Value		= nRow+1;
			}
		}

		private void OnMouseUpList(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right) 
				this.menuGrid.Show(this.lvImportFile, new Point(e.X, e.Y));
		}

	}
}
