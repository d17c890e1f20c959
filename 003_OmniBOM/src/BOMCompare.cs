/*
 * Compares two bill-of-materials tables held by the results page (ucPage1.dtSource and dtCompare),
 * using the field pairs listed on the options page (ucPage2.lvFields), and shows the outcome three
 * ways: a side-by-side list, a grouped summary list and an HTML summary. On load the form either
 * opens a saved .obcx compare file or shows the item selection dialog. RunCompare pairs rows by a
 * key field, or by position when there is no key, and then makes one more pass to colour the rows
 * and build the summaries. The HTML fragments it leaves in the strSummary fields are reused by
 * SaveToHTML, so saving HTML depends on an earlier RunCompare. SaveToOmniBOMCompare writes the
 * settings and both tables in the XML layout that OpenOBCXFile reads back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using OmniBOM.Compare;
using OmniBOM.ValbenoSystemWebServices;

namespace OmniBOM
{
	/// <summary>
	/// Window that holds two stacked pages under a toolbar: the results page and the options page.
	/// It also owns every setting that describes the current comparison.
	/// </summary>
	public class BOMCompare : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parent frame. It supplies the string, table and file helpers this form calls, and it
		/// handles the forwarded menu commands.
		/// </summary>
		public OmniBOMFrame pBOMFrame;
		/// <summary>
		/// Results page. It holds the two tables being compared, the side-by-side list, the summary
		/// list, the HTML view and the separator column index.
		/// </summary>
		public OmniBOM.Compare.Compare_BOMs ucPage1;
		/// <summary>
		/// Options page. Its lvFields rows give each compared field as source title, compare field
		/// name and a view flag.
		/// </summary>
		public OmniBOM.Compare.Compare_Options ucPage2;
		/// <summary>
		/// A value of 1 marks a Valbeno BOM; any other value is written as "File" in both the
		/// summary and the .obcx output.
		/// </summary>
		public int nSourceType = 0;
		public int nCompareType = 0;
		public int nCurrentPage = 0;
		/// <summary>
		/// Default (empty) colours until BOMCompare_Load assigns the row, cell and separator
		/// colours that RunCompare and SaveToHTML use.
		/// </summary>
		public Color clrAdd = new Color();
		public Color clrRemove = new Color();
		public Color clrChangeRow = new Color();
		public Color clrChangeCell = new Color();
		public Color clrSeparator = new Color();
		/// <summary>
		/// The source and compare item and sheet names. They are set by the selection dialog or by
		/// OpenOBCXFile, and RunCompare does nothing unless both item names are non-empty.
		/// </summary>
		public String strSourceItem = "", strSourceSheet = "";
		public String strCompareItem = "", strCompareSheet = "";
		/// <summary>
		/// The match and refdes fields each hold a pair written as "source  -&gt;  compare". An
		/// empty match field selects sequential matching. strOBCXFile names a compare file to open
		/// on load.
		/// </summary>
		public String strMatchField = "", strRefdesField = "", strOBCXFile = "";
		/// <summary>
		/// HTML fragments built by RunCompare: strSummary1 is the page head plus the totals, and
		/// the other three are the Added, Removed and Changed tables. Each fragment is reset at the
		/// start of every run.
		/// </summary>
		public String strSummaryAdd = "", strSummaryRemove = "", strSummaryChange = "", strSummary1 = "";
		/// <summary>
		/// Refdes column pair cached by OnCompareRefdes after its first use. RunCompare and Load
		/// clear it, so a new compare asks for the pair again.
		/// </summary>
		public String strRefdesCompare_SourceField = "", strRefdesCompare_CompareToField = "";
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The menu strip is hidden. Its File item is marked to replace the item at merge index 0
		/// whenever menus are merged.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStripCompare;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuSaveAs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnBrowse;
		private System.Windows.Forms.ToolStripButton btnExport;
		private System.Windows.Forms.ToolStripButton btnResults;
		private System.Windows.Forms.ToolStripButton btnOptions;
		/// <summary>
		/// Hidden label used only to supply the top-left position at which both pages are placed.
		/// </summary>
		private System.Windows.Forms.Label lblPos;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		/// <summary>
		/// Its selected index is set to 0 on load, and every change calls
		/// ucPage1.SetCurrentResultsView.
		/// </summary>
		public System.Windows.Forms.ToolStripComboBox dlCurrentView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		public System.Windows.Forms.ToolStripButton btnRefdesCompare;

		/// <summary>
		/// Stores the parent frame and an optional .obcx path, then builds the designer controls
		/// and the two pages. Loading the file is left to BOMCompare_Load.
		/// </summary>
		public BOMCompare(OmniBOMFrame pRent, String strOpenFile)
		{
			pBOMFrame=pRent;
			strOBCXFile = strOpenFile;

			// Created first: under Mono the designer's auto-scaling raises SizeChanged, which
			// resizes this page.
			this.ucPage1 = new OmniBOM.Compare.Compare_BOMs(this);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Both pages sit at the hidden label's position, just below the toolbar, and overlap
			// each other; ShowPage decides which one is visible.
			this.ucPage1.Left = this.lblPos.Left; this.ucPage1.Top = this.lblPos.Top;
			this.Controls.Add(ucPage1);
			// The options page is created only after InitializeComponent, so unlike ucPage1 it
			// does not exist while the designer code runs.
			this.ucPage2 = new OmniBOM.Compare.Compare_Options(this);
			this.ucPage2.Left = this.lblPos.Left; this.ucPage2.Top = this.lblPos.Top;
			this.Controls.Add(ucPage2);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only for an explicit dispose, not during
			// finalisation.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BOMCompare));
			this.menuStripCompare = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnBrowse = new System.Windows.Forms.ToolStripButton();
			this.btnExport = new System.Windows.Forms.ToolStripButton();
			this.btnRefdesCompare = new System.Windows.Forms.ToolStripButton();
			this.btnResults = new System.Windows.Forms.ToolStripButton();
			this.btnOptions = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.dlCurrentView = new System.Windows.Forms.ToolStripComboBox();
			this.lblPos = new System.Windows.Forms.Label();
			this.menuStripCompare.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStripCompare
			// 
			this.menuStripCompare.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem10});
			this.menuStripCompare.Location = new System.Drawing.Point(0, 0);
			this.menuStripCompare.MdiWindowListItem = this.toolStripMenuItem10;
			this.menuStripCompare.Name = "menuStripCompare";
			this.menuStripCompare.Size = new System.Drawing.Size(559, 24);
			this.menuStripCompare.TabIndex = 6;
			this.menuStripCompare.Text = "MenuStrip";
			this.menuStripCompare.Visible = false;
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem11,
				this.toolStripSeparator16,
				this.toolStripMenuItem12,
				this.toolStripMenuItem13,
				this.toolStripSeparator17,
				this.toolStripMenuSaveAs,
				this.toolStripSeparator19,
				this.toolStripMenuItem19});
			this.toolStripMenuItem10.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
			this.toolStripMenuItem10.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.toolStripMenuItem10.MergeIndex = 0;
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(37, 20);
			this.toolStripMenuItem10.Text = "&File";
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem11.Image");
			this.toolStripMenuItem11.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
			this.toolStripMenuItem11.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItem11.Text = "&New";
			this.toolStripMenuItem11.Click += new System.EventHandler(this.OnNewFile_Menu);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(173, 6);
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem12.Image");
			this.toolStripMenuItem12.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
			this.toolStripMenuItem12.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItem12.Text = "&Open";
			this.toolStripMenuItem12.Click += new System.EventHandler(this.OnOpenFile_Menu);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Image = global::OmniBOM.Properties.Resources.openomnify;
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItem13.Text = "Open Valbeno BOM";
			this.toolStripMenuItem13.Click += new System.EventHandler(this.OnOpenValbenoBOM_Menu);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(173, 6);
			// 
			// toolStripMenuSaveAs
			// 
			this.toolStripMenuSaveAs.Image = global::OmniBOM.Properties.Resources.saveas;
			this.toolStripMenuSaveAs.Name = "toolStripMenuSaveAs";
			this.toolStripMenuSaveAs.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuSaveAs.Text = "Save &As";
			this.toolStripMenuSaveAs.Click += new System.EventHandler(this.OnSaveAs_Menu);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(173, 6);
			// 
			// toolStripMenuItem19
			// 
			this.toolStripMenuItem19.Name = "toolStripMenuItem19";
			this.toolStripMenuItem19.Size = new System.Drawing.Size(176, 22);
			this.toolStripMenuItem19.Text = "E&xit";
			this.toolStripMenuItem19.Click += new System.EventHandler(this.OnExit_Menu);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnBrowse,
				this.btnExport,
				this.btnRefdesCompare,
				this.btnResults,
				this.btnOptions,
				this.toolStripSeparator1,
				this.toolStripLabel1,
				this.dlCurrentView});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(559, 25);
			this.toolStrip1.TabIndex = 8;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Image = global::OmniBOM.Properties.Resources.open;
			this.btnBrowse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(137, 22);
			this.btnBrowse.Text = "Select Items/Options";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnExport
			// 
			this.btnExport.Enabled = false;
			this.btnExport.Image = global::OmniBOM.Properties.Resources.saveas;
			this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(89, 22);
			this.btnExport.Text = "Save/Export";
			this.btnExport.ToolTipText = "Save/Export";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnRefdesCompare
			// 
			this.btnRefdesCompare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRefdesCompare.Image = global::OmniBOM.Properties.Resources.refdescomp;
			this.btnRefdesCompare.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRefdesCompare.Name = "btnRefdesCompare";
			this.btnRefdesCompare.Size = new System.Drawing.Size(23, 22);
			this.btnRefdesCompare.Text = "Compare Refdes";
			this.btnRefdesCompare.ToolTipText = "Compare Reference Designators";
			this.btnRefdesCompare.Click += new System.EventHandler(this.OnCompareRefdes);
			// 
			// btnResults
			// 
			this.btnResults.BackColor = System.Drawing.SystemColors.Control;
			this.btnResults.CheckOnClick = true;
			this.btnResults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnResults.Image = global::OmniBOM.Properties.Resources.bomcompare;
			this.btnResults.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnResults.Name = "btnResults";
			this.btnResults.Size = new System.Drawing.Size(23, 22);
			this.btnResults.Text = "Results";
			this.btnResults.ToolTipText = "Results View";
			this.btnResults.Visible = false;
			this.btnResults.Click += new System.EventHandler(this.btnResults_Click);
			// 
			// btnOptions
			// 
			this.btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOptions.Image = global::OmniBOM.Properties.Resources.options;
			this.btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new System.Drawing.Size(23, 22);
			this.btnOptions.Text = "Options";
			this.btnOptions.ToolTipText = "Options View";
			this.btnOptions.Visible = false;
			this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(35, 22);
			this.toolStripLabel1.Text = "View:";
			// 
			// dlCurrentView
			// 
			this.dlCurrentView.AutoCompleteCustomSource.AddRange(new string[] {
				"Side by Side",
				"Differences",
				"Summary"});
			this.dlCurrentView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlCurrentView.Items.AddRange(new object[] {
				"Side by Side",
				"Differences",
				"Summary"});
			this.dlCurrentView.Name = "dlCurrentView";
			this.dlCurrentView.Size = new System.Drawing.Size(100, 25);
			this.dlCurrentView.SelectedIndexChanged += new System.EventHandler(this.OnCurrentViewChanged);
			// 
			// lblPos
			// 
			this.lblPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPos.Location = new System.Drawing.Point(0, 26);
			this.lblPos.Name = "lblPos";
			this.lblPos.Size = new System.Drawing.Size(100, 10);
			this.lblPos.TabIndex = 9;
			this.lblPos.Visible = false;
			// 
			// BOMCompare
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(559, 364);
			this.Controls.Add(this.lblPos);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStripCompare);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MainMenuStrip = this.menuStripCompare;
			this.Name = "BOMCompare";
			this.Text = "BOM Compare";
			this.Load += new System.EventHandler(this.BOMCompare_Load);
			this.SizeChanged += new System.EventHandler(this.OnForm_SizeChanged);
			this.menuStripCompare.ResumeLayout(false);
			this.menuStripCompare.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Resets the state left over from any earlier use, sets the colours and view, prepares the
		/// results page, and then either reruns a saved compare or asks the user for the items.
		/// </summary>
		private void BOMCompare_Load(object sender, System.EventArgs e)
		{
			this.strSummaryAdd = "";
			this.strSummaryRemove = "";
			this.strSummaryChange = "";
			this.strSummary1 = "";
			this.strRefdesCompare_SourceField = "";
			this.strRefdesCompare_CompareToField = "";

			// Save/Export stays disabled until RunCompare finds both items set.
			this.btnExport.Enabled = false;
			this.toolStripMenuSaveAs.Enabled = false;

			// These colours paint the list rows and cells, and they are also written as background
			// colours into the HTML output.
			this.clrAdd = ColorTranslator.FromHtml("#caf0aa");
			this.clrRemove = ColorTranslator.FromHtml("#ffcccc");
			this.clrChangeRow = ColorTranslator.FromHtml("#ffffcc");
			this.clrChangeCell = ColorTranslator.FromHtml("#eeeeee");
			this.clrSeparator  = ColorTranslator.FromHtml("#6699ff");

			// Setting the index raises SelectedIndexChanged, so the results page is switched to
			// the first view ("Side by Side") here.
			this.dlCurrentView.SelectedIndex = 0;

			// The page is prepared before the window is resized and shown, and before any file is
			// opened.
			this.ucPage1.StartCompare();
			this.ResizeWindow();
			this.ShowPage(0);

			// With a path, the saved items, fields and tables are read and compared. Without one,
			// the modal selection dialog opens right away.
			if (strOBCXFile.Length > 0)
			{
				this.OpenOBCXFile(strOBCXFile);
			}
			else
			{
				this.ShowItemSelect(true);
			}
		}

		private void btnResults_Click(object sender, System.EventArgs e)
		{
			this.ShowPage(0);
		}

		private void btnOptions_Click(object sender, System.EventArgs e)
		{
			this.ShowPage(1);
		}
		
		/// <summary>
		/// Hides and disables both pages first and then shows one. Index 0 shows results and index
		/// 1 shows options; any other index leaves both hidden with the Results button still
		/// checked.
		/// </summary>
		public void ShowPage(int nPageIndex)
		{
			this.ucPage1.Enabled = false;
			this.ucPage1.Visible = false;
			this.ucPage2.Enabled = false;
			this.ucPage2.Visible = false;
			this.btnResults.Checked = true;
			this.btnOptions.Checked = false;
			if (nPageIndex == 0)
			{
				this.ucPage1.Enabled = true;
				this.ucPage1.Visible = true;
			}
			if (nPageIndex == 1)
			{
				this.ucPage2.Enabled = true;
				this.ucPage2.Visible = true;
				this.btnResults.Checked = false;
				this.btnOptions.Checked = true;
			}
		}

		/// <summary>
		/// Opens the selection dialog again with the current choices.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			this.ShowItemSelect(false);
		}
		
		/// <summary>
		/// Gives the modal CompareItems dialog this form, the parent frame and the current source
		/// and compare choices. The form waits here until the dialog closes.
		/// </summary>
		public void ShowItemSelect(bool bFromFormInit)
		{
			OmniBOM.Compare.CompareItems frmSel = new OmniBOM.Compare.CompareItems(this, this.pBOMFrame, this.nSourceType, this.strSourceItem, this.strSourceSheet, this.nCompareType, this.strCompareItem, this.strCompareSheet);
			frmSel.ShowDialog();
		}
		
		/// <summary>
		/// Builds the whole comparison. Each lvResults row holds these sub items: 0 is blank and
		/// hidden; 1 is the source result; 2 to n+1 are the source values; n+2 is the separator;
		/// n+3 is the compare result; n+4 to 2n+3 are the compare values, where n is the number of
		/// fields. With n = 3 this gives source values at 2 to 4, the separator at 5 and compare
		/// values at 7 to 9. All later lookups depend on this layout.
		/// </summary>
		public void RunCompare()
		{
			SystemServicesSoapClient ValbenoSystemServices = null;
			try
			{
				// The web service client is used only to normalise refdes values. It is aborted in
				// finally whether or not the run succeeds.
				ValbenoSystemServices = new SystemServicesSoapClient();
				ArrayList arrayTempValues = new ArrayList();
				ArrayList arrayCompareValues = new ArrayList();
				ListViewItem objNewItem;
				String strValue="", strCompareTo="", strResult="";
				int nRow, nCol, nC;
				int nColCount;
				DataRow drSource, drCompare;
				int i, idx;

				this.strSummary1 = "";
				this.strSummaryAdd = "";
				this.strSummaryRemove = "";
				this.strSummaryChange = "";
				this.strRefdesCompare_SourceField = "";
				this.strRefdesCompare_CompareToField = "";

				Cursor.Current = Cursors.WaitCursor;

				// Clear results
				this.ucPage1.lvResults.Items.Clear();
				this.ucPage1.lvResults.Columns.Clear();
				this.ucPage1.lvSummary.Items.Clear();
				this.ucPage1.lvSummary.Columns.Clear();
				this.ucPage1.lvSummary.Groups.Clear();
				this.ucPage1.webResults.DocumentText = "";
				// The separator index is reset here and set to n + 2 once the rows are built.
				this.ucPage1.nFileSepCol = -2;

				// Prepare source and compare tables
				this.ucPage1.StartCompare();

				// With either item missing, the run stops here and leaves the lists cleared and
				// empty.
				if ((strSourceItem.Length > 0)&&(strCompareItem.Length > 0))
				{
					String strMatchSourceField = "", strMatchCompareField = "";
					String strRefdesSourceField = "", strRefdesCompareField = "";
					ArrayList arrayTemp;

					this.btnExport.Enabled = true;
					this.toolStripMenuSaveAs.Enabled = true;

					if (this.strMatchField.Length > 0)
					{
						// Splits the stored pair on the arrow. For example, "PartNo  ->  Part
						// Number" gives the source field "PartNo" and the compare field "Part
						// Number". Both parts are indexed, so the pair must contain the separator.
						arrayTemp = this.pBOMFrame.ExpandDelimitedString(this.strMatchField, "  ->  ", false);
						strMatchSourceField = arrayTemp[0].ToString();
						strMatchCompareField = arrayTemp[1].ToString();
					}

					if (this.strRefdesField.Length > 0)
					{
						arrayTemp = this.pBOMFrame.ExpandDelimitedString(this.strRefdesField, "  ->  ", false);
						strRefdesSourceField = arrayTemp[0].ToString();
						strRefdesCompareField = arrayTemp[1].ToString();
					}
					
					// Compare fields
					ArrayList arrayTitles = new ArrayList();
					ArrayList arrayCompareFields = new ArrayList();
					ArrayList arrayViewFields = new ArrayList();
					// Each options row gives three parallel entries at the same index. A view
					// value of "1" marks a field that is shown but never compared.
					for (i = 0;i < this.ucPage2.lvFields.Items.Count;i++)
					{
						arrayTitles.Add(this.ucPage2.lvFields.Items[i].Text);
						arrayCompareFields.Add(this.ucPage2.lvFields.Items[i].SubItems[1].Text);
						arrayViewFields.Add(this.ucPage2.lvFields.Items[i].SubItems[2].Text);
					}

					// Compare Options
					nColCount = arrayTitles.Count;

					// Summary display
					this.strSummaryAdd = "<table cellpadding=1 cellspacing=1 border=0 class=\"MainBorder\">\n" +
										 "<tr><td class=\"White\" colspan=\"" + (nColCount + 1).ToString() + "\" style=\"background-color:" + ColorTranslator.ToHtml(this.clrAdd) + ";\"><b>Items Added</b></td></tr>\n" + 
										 "<tr><td class=\"Header\">Result</td>";
					// Each detail table has one Result column plus one column per field, which is
					// why the title cell spans n + 1 columns.
					this.strSummaryRemove = "<table cellpadding=1 cellspacing=1 border=0 class=\"MainBorder\">\n" +
										 "<tr><td class=\"White\" colspan=\"" + (nColCount + 1).ToString() + "\" style=\"background-color:" + ColorTranslator.ToHtml(this.clrRemove) + ";\"><b>Items Removed</b></td></tr>\n" +
										 "<tr><td class=\"Header\">Result</td>";
					this.strSummaryChange = "<table cellpadding=1 cellspacing=1 border=0 class=\"MainBorder\">\n" +
											"<tr><td class=\"White\" colspan=\"" + (nColCount + 1).ToString() + "\" style=\"background-color:" + ColorTranslator.ToHtml(this.clrChangeRow) + ";\"><b>Items Changed</b></td></tr>\n" +
											"<tr><td class=\"Header\">Result</td>";

					// Set Headers
					this.ucPage1.lvResults.Columns.Add("");
					// The first, empty column carries the item text and is later shrunk to width
					// 0. The Result column follows it.
					this.ucPage1.lvResults.Columns.Add("Result");
					this.ucPage1.lvSummary.Columns.Add("Result");
					foreach(String strTitle in arrayTitles)
					{
						this.ucPage1.lvResults.Columns.Add(strTitle);
						this.ucPage1.lvSummary.Columns.Add(strTitle);
						this.strSummaryAdd = this.strSummaryAdd + "<td class=\"Header\">" + pBOMFrame.PrepareHTMLString(strTitle) + "</td>";
						this.strSummaryRemove = this.strSummaryRemove + "<td class=\"Header\">" + pBOMFrame.PrepareHTMLString(strTitle) + "</td>";
						this.strSummaryChange = this.strSummaryChange + "<td class=\"Header\">" + pBOMFrame.PrepareHTMLString(strTitle) + "</td>";
						// The match key column is found by a case-insensitive name check, and its
						// header gets image 0.
						if (strTitle.ToLower() == strMatchSourceField.ToLower())
						{
							this.ucPage1.lvResults.Columns[this.ucPage1.lvResults.Columns.Count - 1].ImageIndex = 0;
						}
					}
					this.strSummaryAdd = this.strSummaryAdd + "</tr>\n";
					this.strSummaryRemove = this.strSummaryRemove + "</tr>\n";
					this.strSummaryChange = this.strSummaryChange + "</tr>\n";

					// This blank column is the separator at index n + 2. The compare half follows
					// it with its own Result column.
					this.ucPage1.lvResults.Columns.Add("");
					this.ucPage1.lvResults.Columns.Add("Result");
					foreach(String strTitle in arrayCompareFields)
					{
						this.ucPage1.lvResults.Columns.Add(strTitle);
						if (strTitle.ToLower() == strMatchCompareField.ToLower())
						{
							this.ucPage1.lvResults.Columns[this.ucPage1.lvResults.Columns.Count - 1].ImageIndex = 0;
						}
					}

					// Key matching. Each source row is looked up in dtCompare by its key value.
					// Matched compare rows are deleted, so whatever remains in dtCompare
					// afterwards counts as added.
					if (strMatchSourceField.Length > 0)
					{	// Match by Key
						DataRow drSourceRow, drCompareRow;
						
						// Print red rows
						for (nRow = 0;nRow < this.ucPage1.dtSource.Rows.Count;nRow++)
						{	// Search source by row
							objNewItem = new ListViewItem();
							objNewItem.Text = "";
							drSourceRow = this.ucPage1.dtSource.Rows[nRow];

							// Find key from source row in compare table
							strValue = drSourceRow[strMatchSourceField].ToString();
							// A return of -1 means no compare row holds this key. Because matched
							// rows are deleted, a duplicate source key pairs with the next
							// remaining row that has the same key, or becomes Removed once no such
							// row is left.
							idx = this.pBOMFrame.FindDataTableRow(this.ucPage1.dtCompare, strMatchCompareField, strValue);
							if (idx == -1)
							{	// No matches found
								// A removed row fills the source half from the source row and
								// leaves the compare half blank apart from its Result cell.
								objNewItem.SubItems.Add("Removed");
								for(nCol=0;nCol<nColCount;nCol++)
								{
									objNewItem.SubItems.Add(drSourceRow[arrayTitles[nCol].ToString()].ToString());
								}
								// Compare
								objNewItem.SubItems.Add("");
								objNewItem.SubItems.Add("Removed");
								for(nCol=0;nCol<nColCount;nCol++)
								{
									objNewItem.SubItems.Add("");
								}
							}
							else
							{	// Match found
								strResult = "";
								drCompareRow = this.ucPage1.dtCompare.Rows[idx];

								// Compare fields
								arrayTempValues.Clear();
								arrayCompareValues.Clear();
								for (nCol = 0;nCol < nColCount;nCol++)
								{	// Prepare output column
									strValue = drSourceRow[arrayTitles[nCol].ToString()].ToString();
									strCompareTo = drCompareRow[arrayCompareFields[nCol].ToString()].ToString();
									// View-only fields skip comparison, but their values are still
									// copied into both halves of the row.
									if (arrayViewFields[nCol].ToString() != "1")
									{	// Compare column
										// A refdes column is expanded and then condensed through
										// the service on both sides. Two lists written differently
										// therefore compare equal when they condense to the same
										// text. The row shows these normalised values rather than
										// the raw ones, at a cost of four service calls per
										// matched row.
										if (arrayTitles[nCol].ToString().ToLower() == strRefdesSourceField.ToLower())
										{	// REFDES column
											strValue = ValbenoSystemServices.ExpandRefdes(strValue);
											strCompareTo = ValbenoSystemServices.ExpandRefdes(strCompareTo);
											strValue = ValbenoSystemServices.CondenseRefdes(strValue);
											strCompareTo = ValbenoSystemServices.CondenseRefdes(strCompareTo);
										}
										// Compare result row
										if (strValue.ToLower() != strCompareTo.ToLower())
										{
											strResult = "Changed";
										}
									}
									arrayTempValues.Add(strValue);
									arrayCompareValues.Add(strCompareTo);
								}
								// Compare results
								objNewItem.SubItems.Add(strResult);
								for(nCol=0;nCol<nColCount;nCol++)
								{
									objNewItem.SubItems.Add(arrayTempValues[nCol].ToString());
								}
								// Output
								objNewItem.SubItems.Add("");
								objNewItem.SubItems.Add(strResult);
								for(nCol=0;nCol<nColCount;nCol++)
								{
									objNewItem.SubItems.Add(arrayCompareValues[nCol].ToString());
								}

								// Remove row
								this.ucPage1.dtCompare.Rows.RemoveAt(idx);
							}

							this.ucPage1.lvResults.Items.Add(objNewItem);
						}

						// Print remaining green rows
						for (nRow = 0;nRow < this.ucPage1.dtCompare.Rows.Count;nRow++)
						{	// Search compare by row							
							objNewItem = new ListViewItem();
							objNewItem.Text = "";
							drCompareRow = this.ucPage1.dtCompare.Rows[nRow];

							// Rows left in dtCompare had no source key, so they appear with a
							// blank source half.
							objNewItem.SubItems.Add("Added");
							for(nCol=0;nCol<nColCount;nCol++)
							{
								objNewItem.SubItems.Add("");
							}
							objNewItem.SubItems.Add("");
							objNewItem.SubItems.Add("Added");
							for(nCol=0;nCol<nColCount;nCol++)
							{
								objNewItem.SubItems.Add(drCompareRow[arrayCompareFields[nCol].ToString()].ToString());
							}
							
							this.ucPage1.lvResults.Items.Add(objNewItem);
						}

					}
					else
					{	// No key.  Match sequentially.
						// With no key, rows are paired by position. With 5 source rows and 3
						// compare rows, rows 0 to 2 are compared and rows 3 and 4 are Removed.
						// With 7 compare rows instead, rows 5 and 6 are Added.
						int nSourceRows = this.ucPage1.dtSource.Rows.Count;
						int nCompareRows = this.ucPage1.dtCompare.Rows.Count;

						for (nRow = 0;nRow < nSourceRows;nRow++)
						{
							objNewItem = new ListViewItem();
							objNewItem.Text = "";
							drSource = this.ucPage1.dtSource.Rows[nRow];
							// Source rows beyond the end of the compare table have no partner, so
							// they are reported as removed.
							if (nRow >= nCompareRows)
							{	// Removed
								objNewItem.SubItems.Add("Removed");
								for(nCol=0;nCol<nColCount;nCol++)
								{
									objNewItem.SubItems.Add(drSource[arrayTitles[nCol].ToString()].ToString());
								}
								// Compare
								objNewItem.SubItems.Add("");
								objNewItem.SubItems.Add("Removed");
								for(nCol=0;nCol<nColCount;nCol++)
								{
									objNewItem.SubItems.Add("");
								}
							}
							else
							{	// Equal rows
								strResult = "";
								drCompare = this.ucPage1.dtCompare.Rows[nRow];
								// Compare fields
								arrayTempValues.Clear();
								arrayCompareValues.Clear();
								for (nCol = 0;nCol < nColCount;nCol++)
								{	// Prepare output column
									strValue = drSource[arrayTitles[nCol].ToString()].ToString();
									strCompareTo = drCompare[arrayCompareFields[nCol].ToString()].ToString();
									if (arrayViewFields[nCol].ToString() != "1")
									{	// Compare column
										if (arrayTitles[nCol].ToString().ToLower() == strRefdesSourceField.ToLower())
										{	// REFDES column
											strValue = ValbenoSystemServices.ExpandRefdes(strValue);
											strCompareTo = ValbenoSystemServices.ExpandRefdes(strCompareTo);
											strValue = ValbenoSystemServices.CondenseRefdes(strValue);
											strCompareTo = ValbenoSystemServices.CondenseRefdes(strCompareTo);
										}
										// Compare result row
										if (strValue.ToLower() != strCompareTo.ToLower())
										{
											strResult = "Changed";
										}
									}
									arrayTempValues.Add(strValue);
									arrayCompareValues.Add(strCompareTo);
								}
								objNewItem.SubItems.Add(strResult);
								for(nCol=0;nCol<nColCount;nCol++)
								{
									objNewItem.SubItems.Add(arrayTempValues[nCol].ToString());
								}
								objNewItem.SubItems.Add("");
								objNewItem.SubItems.Add(strResult);
								for(nCol=0;nCol<nColCount;nCol++)
								{
									objNewItem.SubItems.Add(arrayCompareValues[nCol].ToString());
								}
							}
							this.ucPage1.lvResults.Items.Add(objNewItem);
						}

						// Remaining compare items
						for (nRow = nSourceRows;nRow < nCompareRows;nRow++)
						{
							objNewItem = new ListViewItem();
							objNewItem.Text = "";
							drCompare = this.ucPage1.dtCompare.Rows[nRow];

							objNewItem.SubItems.Add("Added");
							for(nCol=0;nCol<nColCount;nCol++)
							{
								objNewItem.SubItems.Add("");
							}
							objNewItem.SubItems.Add("");
							objNewItem.SubItems.Add("Added");
							for(nCol=0;nCol<nColCount;nCol++)
							{
								objNewItem.SubItems.Add(drCompare[arrayCompareFields[nCol].ToString()].ToString());
							}
							this.ucPage1.lvResults.Items.Add(objNewItem);
						}
					}
					
					// Separation col
					this.ucPage1.nFileSepCol = nColCount + 2;

					// Setup groups
					ListViewGroup lvgAdded = new ListViewGroup("Items Added");
					// The three groups are added in the order Added, Removed, Changed. Their
					// headers get the counts after the pass below.
					ListViewGroup lvgRemoved = new ListViewGroup("Items Removed");
					ListViewGroup lvgChanged = new ListViewGroup("Items Changed");
					this.ucPage1.lvSummary.Groups.Add(lvgAdded);
					this.ucPage1.lvSummary.Groups.Add(lvgRemoved);
					this.ucPage1.lvSummary.Groups.Add(lvgChanged);

					// Post processing on results
					int nAdd=0, nRemove=0, nChange=0;
					// Second pass. It reads back each row's result text, counts it, colours the
					// row, and adds matching lines to both the summary list and the HTML tables.
					for (nRow = 0;nRow < this.ucPage1.lvResults.Items.Count;nRow++)
					{
						objNewItem = this.ucPage1.lvResults.Items[nRow];
						// Per-cell colours only show when the item does not force its own style
						// onto the sub items.
						objNewItem.UseItemStyleForSubItems = false;

						// Added rows take their values from the compare half, at n + 4 onward,
						// because the source half is blank.
						if (objNewItem.SubItems[1].Text.ToLower() == "added")
						{
							nAdd++;
							SetListViewItemColor(ref objNewItem, ref clrAdd);
							this.strSummaryAdd = this.strSummaryAdd + "<tr><td class=\"White\"><b>Added</b></td>";
							ListViewItem objSummaryItem1 = new ListViewItem();
							objSummaryItem1.Text = "Added";
							for (nC = 0;nC < nColCount;nC++)
							{
								strValue = objNewItem.SubItems[nC + 4 + nColCount].Text;
								this.strSummaryAdd = this.strSummaryAdd + "<td class=\"White\">" + pBOMFrame.PrepareHTMLString(strValue) + "</td>";
								objSummaryItem1.SubItems.Add(strValue);
							}
							objSummaryItem1.Group = lvgAdded;
							this.ucPage1.lvSummary.Items.Add(objSummaryItem1);
							this.strSummaryAdd = this.strSummaryAdd + "</tr>\n";
						}

						// Removed rows take their values from the source half, at 2 onward.
						if (objNewItem.SubItems[1].Text.ToLower() == "removed")
						{
							nRemove++;
							SetListViewItemColor(ref objNewItem, ref clrRemove);
							this.strSummaryRemove = this.strSummaryRemove + "<tr><td class=\"White\"><b>Removed</b></td>";
							ListViewItem objSummaryItem2 = new ListViewItem();
							objSummaryItem2.Text = "Removed";
							for (nC = 0;nC < nColCount;nC++)
							{
								strValue = objNewItem.SubItems[nC + 2].Text;
								this.strSummaryRemove = this.strSummaryRemove + "<td class=\"White\">" + pBOMFrame.PrepareHTMLString(strValue) + "</td>";
								objSummaryItem2.SubItems.Add(strValue);
							}
							objSummaryItem2.Group = lvgRemoved;
							this.ucPage1.lvSummary.Items.Add(objSummaryItem2);
							this.strSummaryRemove = this.strSummaryRemove + "</tr>\n";
						}

						if (objNewItem.SubItems[1].Text.ToLower() == "changed")
						{
							nChange++;
							SetListViewItemColor(ref objNewItem, ref clrChangeRow);
							// Cells that differ are shaded on top of the row colour, using the
							// values as they are now shown. With n = 3 and field 1, the two cells
							// checked are at 3 and 8.
							for (nC = 0;nC < nColCount;nC++)
							{
								strValue = objNewItem.SubItems[nC + 2].Text;
								strCompareTo = objNewItem.SubItems[nC + 4 + nColCount].Text;
								if ((arrayViewFields[nC].ToString() != "1")&&(strValue.ToLower() != strCompareTo.ToLower()))
								{
									objNewItem.SubItems[nC + 2].BackColor = clrChangeCell;
									objNewItem.SubItems[nC + 4 + nColCount].BackColor = clrChangeCell;
								}
							}
							
							// A change is written as a From row (source) and a To row (compare).
							// Differing cells, view-only fields aside, are bolded and shaded, and a
							// blank spacer row follows each pair.
							this.strSummaryChange = this.strSummaryChange + "<tr><td class=\"White\"><b>From</b></td>";
							ListViewItem objSummaryItem1 = new ListViewItem();
							objSummaryItem1.Text = "From";
							for (nC = 0;nC < nColCount;nC++)
							{
								strValue = objNewItem.SubItems[nC + 2].Text;
								strCompareTo = objNewItem.SubItems[nC + 4 + nColCount].Text;
								if ((arrayViewFields[nC].ToString() != "1")&&(strValue.ToLower() != strCompareTo.ToLower()))
								{
									this.strSummaryChange = this.strSummaryChange +
															"<td class=\"White\" style=\"background-color:" + ColorTranslator.ToHtml(this.clrChangeRow) + ";\"><b>" + pBOMFrame.PrepareHTMLString(strValue) + "</b></td>";
								}
								else
								{
									this.strSummaryChange = this.strSummaryChange + "<td class=\"White\">" + pBOMFrame.PrepareHTMLString(strValue) + "</td>";
								}
								objSummaryItem1.SubItems.Add(strValue);
							}
							objSummaryItem1.Group = lvgChanged;
							this.ucPage1.lvSummary.Items.Add(objSummaryItem1);
							this.strSummaryChange = this.strSummaryChange + "</tr>";

							// The To row uses the same test as the From row with the sides
							// swapped, so the same fields are bolded in both rows.
							this.strSummaryChange = this.strSummaryChange + "<tr><td class=\"White\"><b>To</b></td>";
							ListViewItem objSummaryItem2 = new ListViewItem();
							objSummaryItem2.Text = "To";
							for (nC = 0;nC < nColCount;nC++)
							{
								strValue = objNewItem.SubItems[nC + 4 + nColCount].Text;
								strCompareTo = objNewItem.SubItems[nC + 2].Text;
								if ((arrayViewFields[nC].ToString() != "1")&&(strValue.ToLower() != strCompareTo.ToLower()))
								{
									this.strSummaryChange = this.strSummaryChange +
															"<td class=\"White\" style=\"background-color:" + ColorTranslator.ToHtml(this.clrChangeRow) + ";\"><b>" + pBOMFrame.PrepareHTMLString(strValue) + "</b></td>";
								}
								else
								{
									this.strSummaryChange = this.strSummaryChange + "<td class=\"White\">" + pBOMFrame.PrepareHTMLString(strValue) + "</td>";
								}
								objSummaryItem2.SubItems.Add(strValue);
							}
							objSummaryItem2.Group = lvgChanged;
							this.ucPage1.lvSummary.Items.Add(objSummaryItem2);
							this.strSummaryChange = this.strSummaryChange + "</tr>";

							// A blank separator row ends each From/To pair, in the HTML and in the
							// list alike.
							this.strSummaryChange = this.strSummaryChange + "<tr><td class=\"White\" colspan=\"" + (nColCount + 1).ToString() + "\">&nbsp</td></tr>";
							ListViewItem objSummaryItem3 = new ListViewItem();
							objSummaryItem3.Text = "";
							objSummaryItem3.Group = lvgChanged;
							this.ucPage1.lvSummary.Items.Add(objSummaryItem3);
						}

						// File sep col
						objNewItem.SubItems[this.ucPage1.nFileSepCol].BackColor = this.clrSeparator;
					}

					// Group control
					lvgAdded.Header = "Items Added (" + nAdd.ToString() + ")";
					// The group headers show the counts from the pass above. For example, two
					// added rows give "Items Added (2)".
					lvgRemoved.Header = "Items Removed (" + nRemove.ToString() + ")";
					lvgChanged.Header = "Items Changed (" + nChange.ToString() + ")";

					// Summary footers
					this.strSummaryAdd = this.strSummaryAdd + "</table>";
					this.strSummaryRemove = this.strSummaryRemove + "</table>";
					this.strSummaryChange = this.strSummaryChange + "</table>";

					// Prepare summary
					this.strSummary1 =	"<html>\n" +
						"<head>\n" +
						"<title>OmniBOM Compare Results</title>\n" +
						"<body>\n" +
						"<style type=\"text/css\">\n" +
						"body { color:#000088;font-size:8pt;background-color:#ffffff;font-family: Tahoma,Verdana,Courier,Helvetica,Arial, 'Microsoft Sans Serif' , 'Comic Sans MS';margin:0px; } \n" +
						"table.MainBorder { background-color: #6699CC; font-size:8pt; } \n" +
						"td.Header { color:#000088;font-weight:bold;background-color: #99CCFF; } \n" +
						"td.White { background-color: #ffffff; } \n" +
						"</style>\n" +
						"OmniBOM Compare Results:<br/><br/>\n" +
						"<table cellpadding=1 cellspacing=1 border=0 class=\"MainBorder\">\n" +
						"<tr><td class=\"White\" colspan=4><b>Files Compared</b></td></tr>\n" +
						"<tr><td class=\"Header\">&nbsp;</td><td class=\"Header\">Type</td><td class=\"Header\">File/Part Number</td><td class=\"Header\">Sheet/Rev</td></tr>\n" +
						"<tr>";
					// The Type cell reads "Valbeno BOM" when the type is 1 and "File" otherwise,
					// which matches the type attribute written to .obcx files.
					this.strSummary1 += "<td class=\"White\"><b>Source</b></td><td class=\"White\">";
					if (nSourceType == 1)
					{
						this.strSummary1 += "Valbeno BOM";
					}
					else
					{
						this.strSummary1 += "File";
					}
					this.strSummary1 += "</td><td class=\"White\">" + pBOMFrame.PrepareHTMLString(this.strSourceItem) + "</td><td class=\"White\">" +
						pBOMFrame.PrepareHTMLString(this.strSourceSheet) + "</td>\n";
					this.strSummary1 += "</tr>";
					this.strSummary1 += "<tr>";
					this.strSummary1 += "<td class=\"White\"><b>Compare To</b></td><td class=\"White\">";
					if (nCompareType == 1)
					{
						this.strSummary1 += "Valbeno BOM";
					}
					else
					{
						this.strSummary1 += "File";
					}
					this.strSummary1 += "</td><td class=\"White\">" + pBOMFrame.PrepareHTMLString(this.strCompareItem) + "</td><td class=\"White\">" +
						pBOMFrame.PrepareHTMLString(this.strCompareSheet) + "</td>\n";
					this.strSummary1 += "</tr>";
					this.strSummary1 += "</table><br/>\n";

					// Summary Changes
					if ((nAdd + nRemove + nChange) < 1)
					{
						// When the run found no differences, this line replaces the totals table.
						this.strSummary1 += "<b>No changes</b><br/>\n";
					}
					else
					{
						// Only categories with a non-zero count get a line, followed by the total.
						// For example, 2 added and 1 changed give two lines and a total of 3.
						this.strSummary1 += "<table cellpadding=1 cellspacing=1 border=0 class=\"MainBorder\">\n";
						if (nAdd > 0)
						{
							this.strSummary1 += "<tr><td class=\"White\">Items added</td><td class=\"White\" style=\"background-color:" + ColorTranslator.ToHtml(this.clrAdd) + ";\"><b>" + nAdd.ToString() + "</b></td></tr>\n";
						}
						if (nRemove > 0)
						{
							this.strSummary1 += "<tr><td class=\"White\">Items removed</td><td class=\"White\" style=\"background-color:" + ColorTranslator.ToHtml(this.clrRemove) + ";\"><b>" + nRemove.ToString() + "</b></td></tr>\n";
						}
						if (nChange > 0)
						{
							this.strSummary1 += "<tr><td class=\"White\">Items changed</td><td class=\"White\" style=\"background-color:" + ColorTranslator.ToHtml(this.clrChangeRow) + ";\"><b>" + nChange.ToString() + "</b></td></tr>\n";
						}
						this.strSummary1 += "<tr><td class=\"White\">Total changes</td><td class=\"White\"><b>" + (nAdd + nRemove + nChange).ToString() + "</b></td></tr>\n";
						this.strSummary1 += "</table><br/>\n";
					}

					// The page shown combines the header with only the non-empty detail tables.
					// strSummary1 itself stays header-only, because SaveToHTML inserts the
					// side-by-side table after it.
					String strSummary2 = this.strSummary1;
					if (nAdd > 0)
					{
						strSummary2 = strSummary2 + this.strSummaryAdd + "<br/>\n";
					}
					if (nRemove > 0)
					{
						strSummary2 = strSummary2 + this.strSummaryRemove + "<br/>\n";
					}
					if (nChange > 0)
					{
						strSummary2 = strSummary2 + this.strSummaryChange + "<br/>\n";
					}
					strSummary2 = strSummary2 + "</body></head></html>";
					this.ucPage1.webResults.DocumentText = strSummary2;

					// Columns are sized to their headers first, and then the hidden text column
					// and the 5-pixel separator are set explicitly.
					this.ucPage1.lvResults.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
					this.ucPage1.lvSummary.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
					this.ucPage1.lvResults.Columns[0].Width = 0;
					this.ucPage1.lvResults.Columns[this.ucPage1.nFileSepCol].Width = 5;
				}
				
				// The cursor is restored here, at the end of the normal path.
				Cursor.Current = Cursors.Default;
			}
			catch (System.Exception objErr)
			{
				// Any exception ends the run with a message box, leaving whatever rows and text
				// had been built so far.
				MessageBox.Show(objErr.Message, "OmniBOM");
			}
			finally
			{
				// Abort releases the client's channel without the exception Close throws when
				// a failed call has faulted it.
				if (ValbenoSystemServices != null)
					ValbenoSystemServices.Abort();
			}
		}

		/// <summary>
		/// Paints every sub item, including the hidden column and the separator. The separator is
		/// repainted afterwards in RunCompare.
		/// </summary>
		public void SetListViewItemColor(ref ListViewItem lvi, ref Color clr)
		{
			for (int nC = 0;nC < lvi.SubItems.Count;nC++)
			{
				lvi.SubItems[nC].BackColor = clr;
			}
		}
		
		private void OnCurrentViewChanged(object sender, System.EventArgs e)
		{
			this.ucPage1.SetCurrentResultsView();
		}

		private void OnForm_SizeChanged(object sender, System.EventArgs e)
		{
			this.ResizeWindow();
		}
		
		/// <summary>
		/// Fits the results page to the client width and to the height left below its top edge. The
		/// height is changed only when more than 2 pixels remain, and only ucPage1 is sized here.
		/// </summary>
		public void ResizeWindow()
		{
			this.ucPage1.Width = ClientSize.Width;
			if ((ClientSize.Height - this.ucPage1.Top) > 2)
			{
				this.ucPage1.Height = ClientSize.Height - this.ucPage1.Top;
			}
		}
		
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			this.ShowSaveAs();
		}
		
		private void OnSaveAs_Menu(object sender, System.EventArgs e)
		{
			this.ShowSaveAs();
		}
		
		/// <summary>
		/// Shows a save dialog. The format is not taken from the chosen filter; SaveFile decides it
		/// from the file name.
		/// </summary>
		public void ShowSaveAs()
		{
			String strFilter;
			strFilter =        "OmniBOM Compare File (*.obcx)|*.obcx|";
			strFilter = strFilter + "Microsoft Excel File (*.xls;*.xlsx)|*.xls;*.xlsx|";
			strFilter = strFilter + "HTML File (*.htm;*.html)|*.htm;*.html|";
			strFilter = strFilter + "All Files (*.*)|*.*";
			SaveFileDialog opSaveAs = new SaveFileDialog();
			opSaveAs.Filter = strFilter;
			if (opSaveAs.ShowDialog(this) == DialogResult.OK)
			{
				this.SaveFile(opSaveAs.FileName);
			}
		}
		
		/// <summary>
		/// A name containing ".obcx" anywhere, ignoring case, is saved as a compare file. Every
		/// other name, including .xls and .xlsx, is written as HTML and then opened through the
		/// parent frame.
		/// </summary>
		public void SaveFile(String strFileName)
		{
			if (strFileName.ToLower().Contains(".obcx"))
			{	// Save as Valbeno Compare
				this.SaveToOmniBOMCompare(strFileName);
			}
			else
			{	// Save as HTML
				this.SaveToHTML(strFileName);
				this.pBOMFrame.LaunchFile(strFileName);
			}
		}
		
		/// <summary>
		/// Writes the XML that OpenOBCXFile reads: a CompareData block with the items, fields,
		/// match mode and refdes pair, then a BOMData block with sheets named "Source" and
		/// "Compare".
		/// </summary>
		public void SaveToOmniBOMCompare(String strSaveFile)
		{
			int nCol, nColCount;
			// Delete file
			if (System.IO.File.Exists(strSaveFile))
			{
                // Any existing file is removed before a new one is created.
                System.IO.File.Delete(strSaveFile);
			}

			System.IO.StreamWriter fso = System.IO.File.CreateText(strSaveFile);
			// XML Top
			fso.WriteLine("<?xml version=\"1.0\" ?>");
			fso.WriteLine("<ValbenoData>");
			
			// Compare Data
			fso.WriteLine("  <CompareData>");
			if (this.nSourceType == 1)
			{
				// The type attribute is "Valbeno BOM" for type 1 and "File" otherwise. src holds
				// the item and cfg holds the sheet.
				fso.WriteLine("    <SourceItem type=\"Valbeno BOM\" src=\"" + this.pBOMFrame.PrepareXMLString(this.strSourceItem) + "\" cfg=\"" + this.pBOMFrame.PrepareXMLString(this.strSourceSheet) + "\" />");
			}
			else
			{
				fso.WriteLine("    <SourceItem type=\"File\" src=\"" + this.pBOMFrame.PrepareXMLString(this.strSourceItem) + "\" cfg=\"" + this.pBOMFrame.PrepareXMLString(this.strSourceSheet) + "\" />");
			}
			if (this.nCompareType == 1)
			{
				fso.WriteLine("    <CompareItem type=\"Valbeno BOM\" src=\"" + this.pBOMFrame.PrepareXMLString(this.strCompareItem) + "\" cfg=\"" + this.pBOMFrame.PrepareXMLString(this.strCompareSheet) + "\" />");
			}
			else
			{
				fso.WriteLine("    <CompareItem type=\"File\" src=\"" + this.pBOMFrame.PrepareXMLString(this.strCompareItem) + "\" cfg=\"" + this.pBOMFrame.PrepareXMLString(this.strCompareSheet) + "\" />");
			}
			// Each field row is written with its source title, compare field and view flag, in
			// list order.
			for (int nCol1 = 0;nCol1 < this.ucPage2.lvFields.Items.Count;nCol1++)
			{
				fso.WriteLine("    <CompareField src=\"" + this.pBOMFrame.PrepareXMLString(this.ucPage2.lvFields.Items[nCol1].Text) +
					"\" cmp=\"" + this.pBOMFrame.PrepareXMLString(this.ucPage2.lvFields.Items[nCol1].SubItems[1].Text) +
					"\" view=\"" + this.pBOMFrame.PrepareXMLString(this.ucPage2.lvFields.Items[nCol1].SubItems[2].Text) + "\"   />");
			}
			// A non-empty match field is stored as a "match" compare type holding the raw arrow
			// pair. An empty one is stored as "seq".
			if (strMatchField.Length > 0)
			{
				fso.WriteLine("    <CompareType type=\"match\" src=\"" + this.pBOMFrame.PrepareXMLString(this.strMatchField) + "\" />");
			}
			else
			{
				fso.WriteLine("    <CompareType type=\"seq\" />");
			}
			if (this.strRefdesField.Length > 0)
			{
				fso.WriteLine("    <RefdesField src=\"" + this.pBOMFrame.PrepareXMLString(this.strRefdesField) + "\" />");
			}
			fso.WriteLine("  </CompareData>");

			// Prepare data to save
			this.ucPage1.LoadSourceCompare();
			fso.WriteLine("  <BOMData version=\"5.0\">");
			// The sheet names must stay "Source" and "Compare", because OpenOBCXFile searches for
			// exactly those names.
			fso.WriteLine("    <Sheet>Source");
			nColCount = this.ucPage1.dtSource.Columns.Count;
			for (nCol = 0;nCol < nColCount;nCol++)
			{
				fso.WriteLine("      <Column>" + this.pBOMFrame.PrepareXMLString(this.ucPage1.dtSource.Columns[nCol].ColumnName) + "</Column>");
			}
			foreach(DataRow drSource in this.ucPage1.dtSource.Rows)
			{
				fso.WriteLine("      <Row>");
				for (int nCol2 = 0;nCol2 < nColCount;nCol2++)
				{
					fso.WriteLine("        <Cell>" + this.pBOMFrame.PrepareXMLString(drSource[nCol2].ToString()) + "</Cell>");
				}
				fso.WriteLine("      </Row>");
			}
			fso.WriteLine("    </Sheet>");
			fso.WriteLine("    <Sheet>Compare");
			nColCount = this.ucPage1.dtCompare.Columns.Count;
			for (nCol = 0;nCol < nColCount;nCol++)
			{
				fso.WriteLine("      <Column>" + this.pBOMFrame.PrepareXMLString(this.ucPage1.dtCompare.Columns[nCol].ColumnName) + "</Column>");
			}
			foreach(DataRow drCompare in this.ucPage1.dtCompare.Rows)
			{
				fso.WriteLine("      <Row>");
				for (int nCol2 = 0;nCol2 < nColCount;nCol2++)
				{
					fso.WriteLine("        <Cell>" + this.pBOMFrame.PrepareXMLString(drCompare[nCol2].ToString()) + "</Cell>");
				}
				fso.WriteLine("      </Row>");
			}
			fso.WriteLine("    </Sheet>");
			fso.WriteLine("  </BOMData>");
			fso.WriteLine("</ValbenoData>");
			fso.Close();
		}
		
		/// <summary>
		/// Writes the saved summary header, then a side-by-side table built from the current list,
		/// then the detail tables for each category that has rows. Everything it writes comes from
		/// the last RunCompare.
		/// </summary>
		public void SaveToHTML(String strSaveFile)
		{
			int nAdd=0, nRemove=0, nChange=0, nCol;
			int nColCount;
			int nRows;
			String strRow, strValue;
			ListViewItem objNewItem;
			
			// Delete file
			if (System.IO.File.Exists(strSaveFile))
			{
                System.IO.File.Delete(strSaveFile);
			}

			System.IO.StreamWriter fso = System.IO.File.CreateText(strSaveFile);
			// strSummary1 already opens the HTML page and holds the totals, so the rest of the
			// file follows straight after it.
			fso.WriteLine(this.strSummary1);

			// Retrieve comparison data
			strRow = "";
			// Column 0 is the hidden text column and is skipped, so the title spans every other
			// column.
			nColCount = this.ucPage1.lvResults.Columns.Count;
			strRow = "<table cellpadding=1 cellspacing=1 border=0 class=\"MainBorder\">\n" +
				"<tr><td class=\"White\" colspan=\"" + (nColCount - 1).ToString() + "\"><b>Side By Side Results</b></td></tr>\n" +
				"<tr>";
			for (nCol = 1;nCol < nColCount;nCol++)
			{
				strRow = strRow + "<td class=\"Header\">" + pBOMFrame.PrepareHTMLString(this.ucPage1.lvResults.Columns[nCol].Text) + "</td>";
			}
			strRow = strRow + "</tr>";
			nRows = this.ucPage1.lvResults.Items.Count;
			for (int nRow = 0;nRow < nRows;nRow++)
			{
				objNewItem = this.ucPage1.lvResults.Items[nRow];
				// The counts are recomputed from the list's result cells and decide which of the
				// stored detail tables are appended.
				if (objNewItem.SubItems[1].Text.ToLower() == "added")
				{
					nAdd++;
				}
				if (objNewItem.SubItems[1].Text.ToLower() == "removed")
				{
					nRemove++;
				}
				if (objNewItem.SubItems[1].Text.ToLower() == "changed")
				{
					nChange++;
				}
				strRow = strRow + "<tr>";
				for (int nCol1 = 1;nCol1 < nColCount;nCol1++)
				{
					strValue = objNewItem.SubItems[nCol1].Text;
					// Each cell's HTML background comes from the list colours, so the file shows
					// the same shading as the screen.
					strRow = strRow + "<td class=\"White\" style=\"background-color:" + ColorTranslator.ToHtml(objNewItem.SubItems[nCol1].BackColor) + ";\">" +
						pBOMFrame.PrepareHTMLString(strValue, false, true) + "</td>";
				}
				strRow = strRow + "</tr>";
			}
			strRow = strRow + "</table>";
			fso.WriteLine(strRow);
			if (nAdd > 0)
			{
				fso.WriteLine("<br/>\n" + this.strSummaryAdd);
			}
			if (nRemove > 0)
			{
				fso.WriteLine("<br/>\n" + this.strSummaryRemove);
			}
			if (nChange > 0)
			{
				fso.WriteLine("<br/>\n" + this.strSummaryChange);
			}
			fso.WriteLine("</body></head></html>");
			fso.Close();
			return;
		}
		
		/// <summary>
		/// Reads a saved compare back into this form. Items, sheets, match and refdes fields are
		/// written directly into the form's fields. If both items are present, the tables and field
		/// options are loaded and the compare is run. Otherwise nothing more happens and no dialog
		/// is shown.
		/// </summary>
		public void OpenOBCXFile(String strOBCXFile)
		{
			ValbenoCompareXMLFileReader CompareFileReader = new ValbenoCompareXMLFileReader(strOBCXFile);
			ArrayList arraySheets = new ArrayList();
			ArrayList arrayFields = new ArrayList();
			ArrayList arrayCompare = new ArrayList();
			ArrayList arrayView = new ArrayList();
			CompareFileReader.GetBOMSheets(ref arraySheets);
			CompareFileReader.GetCompareData(ref this.nSourceType, ref this.strSourceItem, 
											 ref this.strSourceSheet, ref this.nCompareType,
											 ref this.strCompareItem, ref this.strCompareSheet);
			if ((this.strSourceItem.Length > 0)&&(this.strCompareItem.Length > 0))
			{	// Load compare tables
				// Tables stored in the file are used when both named sheets exist. If either is
				// missing, the tables are loaded from the saved items instead.
				if ((this.pBOMFrame.FindInStringArrayList("Source", ref arraySheets) > -1)&&
					(this.pBOMFrame.FindInStringArrayList("Compare", ref arraySheets) > -1))
				{	// Load sheets from file
					this.ucPage1.dtSource.Rows.Clear();
					this.ucPage1.dtSource.Columns.Clear();
					this.ucPage1.dtCompare.Rows.Clear();
					this.ucPage1.dtCompare.Columns.Clear();
					// The reader's tables replace the page's tables entirely, so the clearing
					// above affects only the old objects.
					this.ucPage1.dtSource = CompareFileReader.GetBOMSheetData(this.pBOMFrame.FindInStringArrayList("Source", ref arraySheets));
					this.ucPage1.dtCompare = CompareFileReader.GetBOMSheetData(this.pBOMFrame.FindInStringArrayList("Compare", ref arraySheets));
				}
				else
				{	// Load source/compare
					this.ucPage1.LoadSourceCompare();
				}
				
				// Fields
				CompareFileReader.GetCompareFields(ref arrayFields, ref arrayCompare, ref arrayView, ref this.strMatchField, ref this.strRefdesField);
				// The options list is rebuilt from the file before RunCompare reads it.
				this.ucPage2.LoadOptions(ref arrayFields, ref arrayCompare, ref arrayView);
				
				// Run
				this.RunCompare();
			}
		}

		/// <summary>
		/// These menu commands are handled by the parent frame.
		/// </summary>
		private void OnNewFile_Menu(object sender, System.EventArgs e)
		{
			this.pBOMFrame.NewBOM();
		}
		
		private void OnOpenFile_Menu(object sender, System.EventArgs e)
		{
			this.pBOMFrame.ShowFileOpen(false);
		}
		
		private void OnOpenValbenoBOM_Menu(object sender, System.EventArgs e)
		{
			this.pBOMFrame.OnOpenValbenoBOM_Menu(sender, e);
		}

		private void OnExit_Menu(object sender, System.EventArgs e)
		{
			this.pBOMFrame.ExitToolsStripMenuItem_Click(sender, e);
		}

		/// <summary>
		/// Opens a refdes comparison for the first selected result row, using one source field and
		/// one compare field. For Added or Removed rows, one side is empty text.
		/// </summary>
		private void OnCompareRefdes(object sender, System.EventArgs e)
		{
			int nSelectedRow;
			
			//	Check for selected row in BOMCompare.ucPage1.lvResults;
			if (this.ucPage1.lvResults.SelectedItems.Count < 1)
			{
				MessageBox.Show("No row selected to compare.\r\nPlease select a comparison row.", "OmniBOM Refdes Compare");
				return;
			}
			nSelectedRow = this.ucPage1.lvResults.SelectedItems[0].Index;

			// Set source/compare columns
			if (this.strRefdesCompare_SourceField.Length < 1)
			{	// First compare, replace with normal
				if (strRefdesField.Length > 0)
				{
					ArrayList arrayTemp = this.pBOMFrame.ExpandDelimitedString(this.strRefdesField, "  ->  ", false);
					this.strRefdesCompare_SourceField = arrayTemp[0].ToString();
					this.strRefdesCompare_CompareToField = arrayTemp[1].ToString();
				}
				
				if (this.strRefdesCompare_SourceField.Length < 1)
				{	// Select columns
					// Setup compare fields
					ArrayList arrayTitles = new ArrayList();
					ArrayList arrayCompareFields = new ArrayList();
					for (int i = 0;i < this.ucPage2.lvFields.Items.Count;i++)
					{
						arrayTitles.Add(this.ucPage2.lvFields.Items[i].Text);
						arrayCompareFields.Add(this.ucPage2.lvFields.Items[i].SubItems[1].Text);
					}
					
					// Select Fields
					RefdesColumns selCols = new RefdesColumns(ref arrayTitles, ref arrayCompareFields);
					if (selCols.ShowDialog() == DialogResult.OK)
					{
						this.strRefdesCompare_SourceField = selCols.strSourceColumn;
						this.strRefdesCompare_CompareToField = selCols.strCompareToColumn;
					}
				}
			}
			
			// Define resultants
			if (this.strRefdesCompare_SourceField.Length > 0)
			{
				String strSourceRefdes = "";
				String strCompareRefdes = "";
				int nSourceField = -1;
				int nCompareField = -1;
                
                // Finds each field's position in the options list by a case-insensitive name
                // check. If names repeat, the last match wins.
                for (int i = 0; i < this.ucPage2.lvFields.Items.Count; i++)
                {
                    if (this.ucPage2.lvFields.Items[i].Text.ToLower() == this.strRefdesCompare_SourceField.ToLower())
                    {
                        nSourceField = i;
                    }
                    if (this.ucPage2.lvFields.Items[i].SubItems[1].Text.ToLower() == this.strRefdesCompare_CompareToField.ToLower())
                    {
                        nCompareField = i;
                    }
                }

                // The positions map onto the row layout from RunCompare. With 3 fields and both
                // fields at index 1, the source cell is 3 and the compare cell is 1 + 3 + 4 = 8.
                strSourceRefdes = this.ucPage1.lvResults.Items[nSelectedRow].SubItems[nSourceField + 2].Text;
                strCompareRefdes = this.ucPage1.lvResults.Items[nSelectedRow].SubItems[nCompareField + this.ucPage2.lvFields.Items.Count + 4].Text;

                OmniBOM.Compare.RefdesCompare frmRCompare = new RefdesCompare(strSourceRefdes, strCompareRefdes);
                frmRCompare.ShowDialog();
			}

		}
	}
}
