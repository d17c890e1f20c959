namespace OmniBOM.UpdateWizard
{
  partial class UpdateWiz_Page2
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
      this.label2 = new System.Windows.Forms.Label();
      this.btnRemove = new System.Windows.Forms.Button();
      this.lblStat1 = new System.Windows.Forms.Label();
      this.gbStat2 = new System.Windows.Forms.GroupBox();
      this.tbxFoundField = new System.Windows.Forms.TextBox();
      this.cbxFoundField = new System.Windows.Forms.CheckBox();
      this.lvUpdateFields = new System.Windows.Forms.ListView();
      this.btnAdd = new System.Windows.Forms.Button();
      this.gbStat1 = new System.Windows.Forms.GroupBox();
      this.dlAddValbenoField = new System.Windows.Forms.ComboBox();
      this.dlAddBOMField = new System.Windows.Forms.ComboBox();
      this.gbStat2.SuspendLayout();
      this.gbStat1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 47);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(72, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "To BOM field:";
      // 
      // btnRemove
      // 
      this.btnRemove.Location = new System.Drawing.Point(300, 19);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new System.Drawing.Size(65, 23);
      this.btnRemove.TabIndex = 1;
      this.btnRemove.Text = "Remove";
      this.btnRemove.UseVisualStyleBackColor = true;
      this.btnRemove.Click += new System.EventHandler(this.OnRemoveField);
      // 
      // lblStat1
      // 
      this.lblStat1.AutoSize = true;
      this.lblStat1.Location = new System.Drawing.Point(6, 22);
      this.lblStat1.Name = "lblStat1";
      this.lblStat1.Size = new System.Drawing.Size(102, 13);
      this.lblStat1.TabIndex = 0;
      this.lblStat1.Text = "Update Valbeno field:";
      // 
      // gbStat2
      // 
      this.gbStat2.Controls.Add(this.tbxFoundField);
      this.gbStat2.Controls.Add(this.cbxFoundField);
      this.gbStat2.Controls.Add(this.btnRemove);
      this.gbStat2.Controls.Add(this.lvUpdateFields);
      this.gbStat2.Location = new System.Drawing.Point(3, 83);
      this.gbStat2.Name = "gbStat2";
      this.gbStat2.Size = new System.Drawing.Size(375, 124);
      this.gbStat2.TabIndex = 2;
      this.gbStat2.TabStop = false;
      this.gbStat2.Text = "Update Fields";
      // 
      // tbxFoundField
      // 
      this.tbxFoundField.Location = new System.Drawing.Point(206, 98);
      this.tbxFoundField.Name = "tbxFoundField";
      this.tbxFoundField.Size = new System.Drawing.Size(159, 20);
      this.tbxFoundField.TabIndex = 3;
      this.tbxFoundField.Text = "Found";
      // 
      // cbxFoundField
      // 
      this.cbxFoundField.AutoSize = true;
      this.cbxFoundField.Checked = true;
      this.cbxFoundField.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbxFoundField.Location = new System.Drawing.Point(6, 101);
      this.cbxFoundField.Name = "cbxFoundField";
      this.cbxFoundField.Size = new System.Drawing.Size(194, 17);
      this.cbxFoundField.TabIndex = 2;
      this.cbxFoundField.Text = "Add Found/Not Found data to field:";
      this.cbxFoundField.UseVisualStyleBackColor = true;
      this.cbxFoundField.Click += new System.EventHandler(this.OnFoundFieldOptionChange);
      // 
      // lvUpdateFields
      // 
      this.lvUpdateFields.FullRowSelect = true;
      this.lvUpdateFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvUpdateFields.HideSelection = false;
      this.lvUpdateFields.Location = new System.Drawing.Point(6, 19);
      this.lvUpdateFields.Name = "lvUpdateFields";
      this.lvUpdateFields.Size = new System.Drawing.Size(287, 76);
      this.lvUpdateFields.TabIndex = 0;
      this.lvUpdateFields.UseCompatibleStateImageBehavior = false;
      this.lvUpdateFields.View = System.Windows.Forms.View.Details;
      // 
      // btnAdd
      // 
      this.btnAdd.Location = new System.Drawing.Point(320, 42);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(45, 23);
      this.btnAdd.TabIndex = 4;
      this.btnAdd.Text = "Add";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.OnAddField);
      // 
      // gbStat1
      // 
      this.gbStat1.Controls.Add(this.label2);
      this.gbStat1.Controls.Add(this.lblStat1);
      this.gbStat1.Controls.Add(this.btnAdd);
      this.gbStat1.Controls.Add(this.dlAddValbenoField);
      this.gbStat1.Controls.Add(this.dlAddBOMField);
      this.gbStat1.Location = new System.Drawing.Point(3, 3);
      this.gbStat1.Name = "gbStat1";
      this.gbStat1.Size = new System.Drawing.Size(375, 74);
      this.gbStat1.TabIndex = 1;
      this.gbStat1.TabStop = false;
      this.gbStat1.Text = "Add Update Field";
      // 
      // dlAddValbenoField
      // 
      this.dlAddValbenoField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dlAddValbenoField.FormattingEnabled = true;
      this.dlAddValbenoField.Location = new System.Drawing.Point(114, 19);
      this.dlAddValbenoField.Name = "dlAddValbenoField";
      this.dlAddValbenoField.Size = new System.Drawing.Size(200, 21);
      this.dlAddValbenoField.TabIndex = 1;
      this.dlAddValbenoField.SelectedIndexChanged += new System.EventHandler(this.OnValbenoFieldChanged);
      // 
      // dlAddBOMField
      // 
      this.dlAddBOMField.FormattingEnabled = true;
      this.dlAddBOMField.Location = new System.Drawing.Point(114, 44);
      this.dlAddBOMField.Name = "dlAddBOMField";
      this.dlAddBOMField.Size = new System.Drawing.Size(200, 21);
      this.dlAddBOMField.TabIndex = 3;
      // 
      // UpdateWiz_Page2
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbStat2);
      this.Controls.Add(this.gbStat1);
      this.Name = "UpdateWiz_Page2";
      this.Size = new System.Drawing.Size(386, 210);
      this.gbStat2.ResumeLayout(false);
      this.gbStat2.PerformLayout();
      this.gbStat1.ResumeLayout(false);
      this.gbStat1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.Label lblStat1;
    public System.Windows.Forms.ListView lvUpdateFields;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.GroupBox gbStat2;
    private System.Windows.Forms.GroupBox gbStat1;
    public System.Windows.Forms.TextBox tbxFoundField;
    public System.Windows.Forms.CheckBox cbxFoundField;
    public System.Windows.Forms.ComboBox dlAddValbenoField;
    public System.Windows.Forms.ComboBox dlAddBOMField;
  }
}
