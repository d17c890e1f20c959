namespace CADKit.Prefs
{
    partial class Prefs_PADSFields
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStat1 = new System.Windows.Forms.Label();
            this.pgFields = new System.Windows.Forms.PropertyGrid();
            this.lvFields = new System.Windows.Forms.ListView();
            this.dlFilter = new System.Windows.Forms.ComboBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(-3, 7);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(98, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "PADS Logic Fields:";
            // 
            // pgFields
            // 
            this.pgFields.Location = new System.Drawing.Point(248, 31);
            this.pgFields.Name = "pgFields";
            this.pgFields.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.pgFields.Size = new System.Drawing.Size(149, 289);
            this.pgFields.TabIndex = 2;
            this.pgFields.ToolbarVisible = false;
            this.pgFields.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.OnSelectedGridItemChanged);
            // 
            // lvFields
            // 
            this.lvFields.CheckBoxes = true;
            this.lvFields.FullRowSelect = true;
            this.lvFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFields.HideSelection = false;
            this.lvFields.Location = new System.Drawing.Point(0, 31);
            this.lvFields.MultiSelect = false;
            this.lvFields.Name = "lvFields";
            this.lvFields.Size = new System.Drawing.Size(242, 289);
            this.lvFields.TabIndex = 1;
            this.lvFields.UseCompatibleStateImageBehavior = false;
            this.lvFields.View = System.Windows.Forms.View.Details;
            this.lvFields.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnFieldListItemChecked);
            this.lvFields.SelectedIndexChanged += new System.EventHandler(this.OnFieldListSelectedItemChanged);
            // 
            // dlFilter
            // 
            this.dlFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlFilter.FormattingEnabled = true;
            this.dlFilter.Location = new System.Drawing.Point(160, 4);
            this.dlFilter.Name = "dlFilter";
            this.dlFilter.Size = new System.Drawing.Size(205, 21);
            this.dlFilter.TabIndex = 3;
            this.dlFilter.SelectedIndexChanged += new System.EventHandler(this.OnSelectedFilterChanged);
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(122, 7);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(32, 13);
            this.lblStat2.TabIndex = 0;
            this.lblStat2.Text = "Filter:";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Image = global::CADKit.Properties.Resources.saveas;
            this.button1.Location = new System.Drawing.Point(369, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(28, 23);
            this.button1.TabIndex = 4;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OnSaveSettings);
            // 
            // Prefs_PADSFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dlFilter);
            this.Controls.Add(this.lvFields);
            this.Controls.Add(this.pgFields);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.lblStat1);
            this.Name = "Prefs_PADSFields";
            this.Size = new System.Drawing.Size(400, 320);
            this.Load += new System.EventHandler(this.Prefs_PADSFields_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.PropertyGrid pgFields;
        private System.Windows.Forms.ListView lvFields;
        private System.Windows.Forms.ComboBox dlFilter;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.Button button1;
    }
}
