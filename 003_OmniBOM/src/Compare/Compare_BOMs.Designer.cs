namespace OmniBOM.Compare
{
  partial class Compare_BOMs
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Compare_BOMs));
      this.lvResults = new System.Windows.Forms.ListView();
      this.iListCols = new System.Windows.Forms.ImageList(this.components);
      this.webResults = new System.Windows.Forms.WebBrowser();
      this.lblSource = new System.Windows.Forms.Label();
      this.lblCompare = new System.Windows.Forms.Label();
      this.lvSummary = new System.Windows.Forms.ListView();
      this.lblResultsStat = new System.Windows.Forms.LinkLabel();
      this.SuspendLayout();
      // 
      // lvResults
      // 
      this.lvResults.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvResults.FullRowSelect = true;
      this.lvResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvResults.HideSelection = false;
      this.lvResults.Location = new System.Drawing.Point(0, 0);
      this.lvResults.Name = "lvResults";
      this.lvResults.Size = new System.Drawing.Size(542, 324);
      this.lvResults.SmallImageList = this.iListCols;
      this.lvResults.TabIndex = 6;
      this.lvResults.UseCompatibleStateImageBehavior = false;
      this.lvResults.View = System.Windows.Forms.View.Details;
      this.lvResults.Visible = false;
      this.lvResults.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.OnResultColumnWidthChanging);
      // 
      // iListCols
      // 
      this.iListCols.Images.Add(new System.Drawing.Bitmap(16, 16));
      this.iListCols.TransparentColor = System.Drawing.Color.Transparent;
      this.iListCols.Images.SetKeyName(0, "approve.png");
      // 
      // webResults
      // 
      this.webResults.AllowNavigation = false;
      this.webResults.AllowWebBrowserDrop = false;
      this.webResults.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webResults.IsWebBrowserContextMenuEnabled = false;
      this.webResults.Location = new System.Drawing.Point(0, 0);
      this.webResults.MinimumSize = new System.Drawing.Size(20, 20);
      this.webResults.Name = "webResults";
      this.webResults.Size = new System.Drawing.Size(542, 324);
      this.webResults.TabIndex = 7;
      this.webResults.Visible = false;
      this.webResults.WebBrowserShortcutsEnabled = false;
      // 
      // lblSource
      // 
      this.lblSource.AutoSize = true;
      this.lblSource.Location = new System.Drawing.Point(174, 3);
      this.lblSource.Name = "lblSource";
      this.lblSource.Size = new System.Drawing.Size(44, 13);
      this.lblSource.TabIndex = 2;
      this.lblSource.Text = "Source:";
      this.lblSource.Visible = false;
      // 
      // lblCompare
      // 
      this.lblCompare.AutoSize = true;
      this.lblCompare.Location = new System.Drawing.Point(174, 34);
      this.lblCompare.Name = "lblCompare";
      this.lblCompare.Size = new System.Drawing.Size(52, 13);
      this.lblCompare.TabIndex = 4;
      this.lblCompare.Text = "Compare:";
      this.lblCompare.Visible = false;
      // 
      // lvSummary
      // 
      this.lvSummary.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvSummary.FullRowSelect = true;
      this.lvSummary.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvSummary.Location = new System.Drawing.Point(0, 0);
      this.lvSummary.Name = "lvSummary";
      this.lvSummary.Size = new System.Drawing.Size(542, 324);
      this.lvSummary.TabIndex = 6;
      this.lvSummary.UseCompatibleStateImageBehavior = false;
      this.lvSummary.View = System.Windows.Forms.View.Details;
      this.lvSummary.Visible = false;
      this.lvSummary.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.OnResultColumnWidthChanging);
      // 
      // lblResultsStat
      // 
      this.lblResultsStat.AutoSize = true;
      this.lblResultsStat.Location = new System.Drawing.Point(6, 3);
      this.lblResultsStat.Name = "lblResultsStat";
      this.lblResultsStat.Size = new System.Drawing.Size(143, 13);
      this.lblResultsStat.TabIndex = 8;
      this.lblResultsStat.TabStop = true;
      this.lblResultsStat.Text = "No BOM items/files specified";
      this.lblResultsStat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnNoItemsLinkClick);
      // 
      // Compare_BOMs
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblResultsStat);
      this.Controls.Add(this.webResults);
      this.Controls.Add(this.lvSummary);
      this.Controls.Add(this.lvResults);
      this.Controls.Add(this.lblCompare);
      this.Controls.Add(this.lblSource);
      this.Name = "Compare_BOMs";
      this.Size = new System.Drawing.Size(542, 324);
      this.Load += new System.EventHandler(this.Compare_BOMs_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    public System.Windows.Forms.ListView lvResults;
    private System.Windows.Forms.Label lblSource;
    private System.Windows.Forms.Label lblCompare;
    public System.Windows.Forms.WebBrowser webResults;
    public System.Windows.Forms.ImageList iListCols;
    public System.Windows.Forms.ListView lvSummary;
    private System.Windows.Forms.LinkLabel lblResultsStat;
  }
}
