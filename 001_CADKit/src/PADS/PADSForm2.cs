/*
 * Declares the form's controls and builds them in InitializeComponent, wiring each toolbar button,
 * combo box, link and the header picture to its handler in the other half of the class. Dispose
 * releases the designer's component container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CADKit.PADS
{
    /// <summary>
    /// Class defines UI and provides core methods / mechanisms for PADSLogic adapter
    /// </summary>
    public partial class PADSForm : Form
    {
        private IContainer components = null;
        private System.Windows.Forms.Label lblBanner;
        private System.Windows.Forms.Label lblCurrAsm;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.LinkLabel lnkShowOptions;
        private System.Windows.Forms.ToolStripButton tsbRun_Add;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private ToolStripLabel tsbUpdateStat;
        /// <summary>
        /// Holds 'refdes; part type' items filled by LoadDesignComponents; changing its selection
        /// loads and searches that component.
        /// </summary>
        private ToolStripComboBox tsbUpdateList;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbsCreateBOM;
        private ToolStripButton tbsUpload;
        private ToolStripButton tbsVerify;
        private ToolStripButton tsbLoadSelected;
        private ToolStripButton tsbLoadAll;
        /// <summary>
        /// Its items, in order, are modes 0 add, 1 update and 2 validate, which ShowOperationMode
        /// tests by index.
        /// </summary>
        public ComboBox dlOperation;
        private ToolStripButton tsbUpdateLoaded;
        private ToolStripButton tsbUpdateSelected;
        private ToolStripButton tsbUpdateAllOfType;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ListView lvValidate;
        /// <summary>
        /// Holds the four status images that LoadVerifierComponents picks by index.
        /// </summary>
        private ImageList imgListVerify;
        private SplitContainer splitMain;
        private Label lblFilter;
        public ComboBox dlFilter;
        LinkLabel lnkDeleteFilter;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's container is disposed here; base.Dispose releases the form and
            // its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PADSForm));
            this.lblBanner = new System.Windows.Forms.Label();
            this.dlOperation = new System.Windows.Forms.ComboBox();
            this.lblCurrAsm = new System.Windows.Forms.Label();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdateStat = new System.Windows.Forms.ToolStripLabel();
            this.tsbUpdateList = new System.Windows.Forms.ToolStripComboBox();
            this.tsbLoadSelected = new System.Windows.Forms.ToolStripButton();
            this.tsbLoadAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUpdateLoaded = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdateSelected = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdateAllOfType = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRun_Add = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbsCreateBOM = new System.Windows.Forms.ToolStripButton();
            this.tbsUpload = new System.Windows.Forms.ToolStripButton();
            this.tbsVerify = new System.Windows.Forms.ToolStripButton();
            this.lnkShowOptions = new System.Windows.Forms.LinkLabel();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.lvValidate = new System.Windows.Forms.ListView();
            this.imgListVerify = new System.Windows.Forms.ImageList(this.components);
            this.lblFilter = new System.Windows.Forms.Label();
            this.dlFilter = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lnkDeleteFilter = new System.Windows.Forms.LinkLabel();
            this.tsMain.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBanner
            // 
            this.lblBanner.AutoSize = true;
            this.lblBanner.BackColor = System.Drawing.Color.White;
            this.lblBanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBanner.Location = new System.Drawing.Point(39, 5);
            this.lblBanner.Name = "lblBanner";
            this.lblBanner.Size = new System.Drawing.Size(123, 13);
            this.lblBanner.TabIndex = 0;
            this.lblBanner.Text = "PADS Logic Adapter";
            // 
            // dlOperation
            // 
            this.dlOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlOperation.FormattingEnabled = true;
            this.dlOperation.Items.AddRange(new object[] {
            "Add Components",
            "Update Components",
            "Validate Design/Components"});
            this.dlOperation.Location = new System.Drawing.Point(129, 37);
            this.dlOperation.Name = "dlOperation";
            this.dlOperation.Size = new System.Drawing.Size(150, 21);
            this.dlOperation.TabIndex = 3;
            this.dlOperation.SelectedIndexChanged += new System.EventHandler(this.OnOperationModeChanged);
            // 
            // lblCurrAsm
            // 
            this.lblCurrAsm.AutoSize = true;
            this.lblCurrAsm.BackColor = System.Drawing.Color.White;
            this.lblCurrAsm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrAsm.Location = new System.Drawing.Point(51, 21);
            this.lblCurrAsm.Name = "lblCurrAsm";
            this.lblCurrAsm.Size = new System.Drawing.Size(78, 13);
            this.lblCurrAsm.TabIndex = 1;
            this.lblCurrAsm.Text = "Current design:";
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.BackColor = System.Drawing.Color.White;
            this.lblStat2.Location = new System.Drawing.Point(51, 40);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(56, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Operation:";
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbUpdateStat,
            this.tsbUpdateList,
            this.tsbLoadSelected,
            this.tsbLoadAll,
            this.toolStripSeparator2,
            this.tsbUpdateLoaded,
            this.tsbUpdateSelected,
            this.tsbUpdateAllOfType,
            this.toolStripSeparator3,
            this.tsbRun_Add,
            this.tsbClear,
            this.toolStripSeparator1,
            this.tbsCreateBOM,
            this.tbsUpload,
            this.tbsVerify});
            this.tsMain.Location = new System.Drawing.Point(0, 63);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(659, 25);
            this.tsMain.TabIndex = 7;
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::CADKit.Properties.Resources.addlogic;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(49, 22);
            this.tsbAdd.Text = "Add";
            this.tsbAdd.ToolTipText = "Add Selected Item to Logic";
            this.tsbAdd.Click += new System.EventHandler(this.OnAddPart);
            // 
            // tsbUpdateStat
            // 
            this.tsbUpdateStat.Name = "tsbUpdateStat";
            this.tsbUpdateStat.Size = new System.Drawing.Size(48, 22);
            this.tsbUpdateStat.Text = "Update:";
            // 
            // tsbUpdateList
            // 
            this.tsbUpdateList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbUpdateList.Name = "tsbUpdateList";
            this.tsbUpdateList.Size = new System.Drawing.Size(150, 25);
            this.tsbUpdateList.SelectedIndexChanged += new System.EventHandler(this.OnUpdateComponentSelected);
            // 
            // tsbLoadSelected
            // 
            this.tsbLoadSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLoadSelected.Image = global::CADKit.Properties.Resources.loadselected;
            this.tsbLoadSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoadSelected.Name = "tsbLoadSelected";
            this.tsbLoadSelected.Size = new System.Drawing.Size(23, 22);
            this.tsbLoadSelected.Text = "Load Selected";
            this.tsbLoadSelected.ToolTipText = "Load Selected Components";
            this.tsbLoadSelected.Click += new System.EventHandler(this.OnLoadSelectedComponents);
            // 
            // tsbLoadAll
            // 
            this.tsbLoadAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLoadAll.Image = global::CADKit.Properties.Resources.loaddesign;
            this.tsbLoadAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoadAll.Name = "tsbLoadAll";
            this.tsbLoadAll.Size = new System.Drawing.Size(23, 22);
            this.tsbLoadAll.Text = "Load Design";
            this.tsbLoadAll.ToolTipText = "Load All Design Components";
            this.tsbLoadAll.Click += new System.EventHandler(this.OnLoadAllComponents);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbUpdateLoaded
            // 
            this.tsbUpdateLoaded.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUpdateLoaded.Image = global::CADKit.Properties.Resources.updateloaded;
            this.tsbUpdateLoaded.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdateLoaded.Name = "tsbUpdateLoaded";
            this.tsbUpdateLoaded.Size = new System.Drawing.Size(23, 22);
            this.tsbUpdateLoaded.Text = "Update Component";
            this.tsbUpdateLoaded.Click += new System.EventHandler(this.OnUpdateLoaded_Button);
            // 
            // tsbUpdateSelected
            // 
            this.tsbUpdateSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUpdateSelected.Image = global::CADKit.Properties.Resources.updateselected;
            this.tsbUpdateSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdateSelected.Name = "tsbUpdateSelected";
            this.tsbUpdateSelected.Size = new System.Drawing.Size(23, 22);
            this.tsbUpdateSelected.Text = "Update Selected Components";
            this.tsbUpdateSelected.Click += new System.EventHandler(this.OnUpdateSelected_Button);
            // 
            // tsbUpdateAllOfType
            // 
            this.tsbUpdateAllOfType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUpdateAllOfType.Image = global::CADKit.Properties.Resources.updatealltype;
            this.tsbUpdateAllOfType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdateAllOfType.Name = "tsbUpdateAllOfType";
            this.tsbUpdateAllOfType.Size = new System.Drawing.Size(23, 22);
            this.tsbUpdateAllOfType.Text = "Update All of Selected Part Type";
            this.tsbUpdateAllOfType.Click += new System.EventHandler(this.OnUpdateAllType_Button);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRun_Add
            // 
            this.tsbRun_Add.Image = global::CADKit.Properties.Resources.refresh;
            this.tsbRun_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRun_Add.Name = "tsbRun_Add";
            this.tsbRun_Add.Size = new System.Drawing.Size(48, 22);
            this.tsbRun_Add.Text = "Run";
            this.tsbRun_Add.ToolTipText = "Run Search";
            this.tsbRun_Add.Click += new System.EventHandler(this.OnRun_Add);
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClear.Image = global::CADKit.Properties.Resources.clear;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(23, 22);
            this.tsbClear.Text = "Clear";
            this.tsbClear.ToolTipText = "Clear Search Parameters";
            this.tsbClear.Click += new System.EventHandler(this.OnClear_Button);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbsCreateBOM
            // 
            this.tbsCreateBOM.Image = global::CADKit.Properties.Resources.newbom;
            this.tbsCreateBOM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbsCreateBOM.Name = "tbsCreateBOM";
            this.tbsCreateBOM.Size = new System.Drawing.Size(91, 22);
            this.tbsCreateBOM.Text = "Create BOM";
            this.tbsCreateBOM.ToolTipText = "Create a BOM";
            this.tbsCreateBOM.Click += new System.EventHandler(this.OnCreateBOM_Button);
            // 
            // tbsUpload
            // 
            this.tbsUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbsUpload.Image = global::CADKit.Properties.Resources.uploadtoomnify;
            this.tbsUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbsUpload.Name = "tbsUpload";
            this.tbsUpload.Size = new System.Drawing.Size(23, 22);
            this.tbsUpload.Text = "Upload";
            this.tbsUpload.ToolTipText = "Upload to Valbeno";
            this.tbsUpload.Click += new System.EventHandler(this.OnUploadBOM_Button);
            // 
            // tbsVerify
            // 
            this.tbsVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbsVerify.Image = global::CADKit.Properties.Resources.gear_ok;
            this.tbsVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbsVerify.Name = "tbsVerify";
            this.tbsVerify.Size = new System.Drawing.Size(23, 22);
            this.tbsVerify.Text = "Verify";
            this.tbsVerify.ToolTipText = "Verify Components in Valbeno";
            this.tbsVerify.Click += new System.EventHandler(this.OnVerifyBOM_Button);
            // 
            // lnkShowOptions
            // 
            this.lnkShowOptions.AutoSize = true;
            this.lnkShowOptions.Location = new System.Drawing.Point(8, 97);
            this.lnkShowOptions.Name = "lnkShowOptions";
            this.lnkShowOptions.Size = new System.Drawing.Size(125, 13);
            this.lnkShowOptions.TabIndex = 17;
            this.lnkShowOptions.TabStop = true;
            this.lnkShowOptions.Text = "No PADS fields specified";
            this.lnkShowOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnShowOptions);
            // 
            // splitMain
            // 
            this.splitMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitMain.Location = new System.Drawing.Point(-2, 88);
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel2MinSize = 0;
            this.splitMain.Size = new System.Drawing.Size(661, 359);
            this.splitMain.SplitterDistance = 501;
            this.splitMain.TabIndex = 20;
            // 
            // lvValidate
            // 
            this.lvValidate.FullRowSelect = true;
            this.lvValidate.Location = new System.Drawing.Point(0, 88);
            this.lvValidate.MultiSelect = false;
            this.lvValidate.Name = "lvValidate";
            this.lvValidate.Size = new System.Drawing.Size(659, 359);
            this.lvValidate.SmallImageList = this.imgListVerify;
            this.lvValidate.TabIndex = 21;
            this.lvValidate.UseCompatibleStateImageBehavior = false;
            this.lvValidate.View = System.Windows.Forms.View.Details;
            this.lvValidate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnDoubleClickVerifyList);
            // 
            // imgListVerify
            // 
            this.imgListVerify.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.imgListVerify.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListVerify.Images.SetKeyName(0, "runerr.gif");
            this.imgListVerify.Images.SetKeyName(1, "runinf.gif");
            this.imgListVerify.Images.SetKeyName(2, "runno.gif");
            this.imgListVerify.Images.SetKeyName(3, "runok.gif");
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.BackColor = System.Drawing.Color.White;
            this.lblFilter.Location = new System.Drawing.Point(290, 40);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(32, 13);
            this.lblFilter.TabIndex = 4;
            this.lblFilter.Text = "Filter:";
            // 
            // dlFilter
            // 
            this.dlFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlFilter.FormattingEnabled = true;
            this.dlFilter.Items.AddRange(new object[] {
            "Add Components",
            "Update Components",
            "Validate Design/Components"});
            this.dlFilter.Location = new System.Drawing.Point(328, 37);
            this.dlFilter.Name = "dlFilter";
            this.dlFilter.Size = new System.Drawing.Size(200, 21);
            this.dlFilter.TabIndex = 5;
            this.dlFilter.SelectedIndexChanged += new System.EventHandler(this.OnFilterChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::CADKit.Properties.Resources.logic32;
            this.pictureBox1.ImageLocation = "";
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(659, 63);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.OnDoubleClickHeader);
            // 
            // lnkDeleteFilter
            // 
            this.lnkDeleteFilter.BackColor = System.Drawing.Color.White;
            this.lnkDeleteFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkDeleteFilter.Image = global::CADKit.Properties.Resources.delete;
            this.lnkDeleteFilter.Location = new System.Drawing.Point(532, 40);
            this.lnkDeleteFilter.Name = "lnkDeleteFilter";
            this.lnkDeleteFilter.Size = new System.Drawing.Size(16, 16);
            this.lnkDeleteFilter.TabIndex = 6;
            this.lnkDeleteFilter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnDeleteFilter);
            this.lnkDeleteFilter.Click += new EventHandler(OnDeleteFilter);
            // 
            // PADSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 447);
            this.Controls.Add(this.lnkDeleteFilter);
            this.Controls.Add(this.lvValidate);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.lnkShowOptions);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.lblBanner);
            this.Controls.Add(this.dlFilter);
            this.Controls.Add(this.dlOperation);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.lblCurrAsm);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.pictureBox1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PADSForm";
            this.Text = "PADS Logic Adapter";
            this.Resize += new System.EventHandler(this.OnFormResize);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
