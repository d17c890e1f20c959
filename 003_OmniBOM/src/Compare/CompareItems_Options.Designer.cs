namespace OmniBOM.Compare
{
  partial class CompareItems_Options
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
      this.gbxStat1 = new System.Windows.Forms.GroupBox();
      this.dlMatchField = new System.Windows.Forms.ComboBox();
      this.rbType1 = new System.Windows.Forms.RadioButton();
      this.rbType0 = new System.Windows.Forms.RadioButton();
      this.gbxStat2 = new System.Windows.Forms.GroupBox();
      this.cbxExpandRefdes = new System.Windows.Forms.CheckBox();
      this.dlExpandRefdes = new System.Windows.Forms.ComboBox();
      this.gbxStat1.SuspendLayout();
      this.gbxStat2.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbxStat1
      // 
      this.gbxStat1.Controls.Add(this.dlMatchField);
      this.gbxStat1.Controls.Add(this.rbType1);
      this.gbxStat1.Controls.Add(this.rbType0);
      this.gbxStat1.Location = new System.Drawing.Point(5, 0);
      this.gbxStat1.Name = "gbxStat1";
      this.gbxStat1.Size = new System.Drawing.Size(378, 103);
      this.gbxStat1.TabIndex = 0;
      this.gbxStat1.TabStop = false;
      this.gbxStat1.Text = "Comparison Type";
      // 
      // dlMatchField
      // 
      this.dlMatchField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dlMatchField.FormattingEnabled = true;
      this.dlMatchField.Location = new System.Drawing.Point(23, 43);
      this.dlMatchField.Name = "dlMatchField";
      this.dlMatchField.Size = new System.Drawing.Size(349, 21);
      this.dlMatchField.TabIndex = 1;
      // 
      // rbType1
      // 
      this.rbType1.AutoSize = true;
      this.rbType1.Location = new System.Drawing.Point(6, 75);
      this.rbType1.Name = "rbType1";
      this.rbType1.Size = new System.Drawing.Size(159, 17);
      this.rbType1.TabIndex = 2;
      this.rbType1.TabStop = true;
      this.rbType1.Text = "Use sequential row compare";
      this.rbType1.UseVisualStyleBackColor = true;
      this.rbType1.CheckedChanged += new System.EventHandler(this.OnCompareTypeChanged);
      // 
      // rbType0
      // 
      this.rbType0.AutoSize = true;
      this.rbType0.Location = new System.Drawing.Point(6, 19);
      this.rbType0.Name = "rbType0";
      this.rbType0.Size = new System.Drawing.Size(159, 17);
      this.rbType0.TabIndex = 0;
      this.rbType0.TabStop = true;
      this.rbType0.Text = "Use \"Match Field\" compare:";
      this.rbType0.UseVisualStyleBackColor = true;
      this.rbType0.CheckedChanged += new System.EventHandler(this.OnCompareTypeChanged);
      // 
      // gbxStat2
      // 
      this.gbxStat2.Controls.Add(this.cbxExpandRefdes);
      this.gbxStat2.Controls.Add(this.dlExpandRefdes);
      this.gbxStat2.Location = new System.Drawing.Point(5, 118);
      this.gbxStat2.Name = "gbxStat2";
      this.gbxStat2.Size = new System.Drawing.Size(378, 78);
      this.gbxStat2.TabIndex = 1;
      this.gbxStat2.TabStop = false;
      this.gbxStat2.Text = "Options";
      // 
      // cbxExpandRefdes
      // 
      this.cbxExpandRefdes.AutoSize = true;
      this.cbxExpandRefdes.Location = new System.Drawing.Point(6, 19);
      this.cbxExpandRefdes.Name = "cbxExpandRefdes";
      this.cbxExpandRefdes.Size = new System.Drawing.Size(165, 17);
      this.cbxExpandRefdes.TabIndex = 0;
      this.cbxExpandRefdes.Text = "Check reference designators:";
      this.cbxExpandRefdes.UseVisualStyleBackColor = true;
      this.cbxExpandRefdes.CheckedChanged += new System.EventHandler(this.OnExpandRefdesChanged);
      // 
      // dlExpandRefdes
      // 
      this.dlExpandRefdes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dlExpandRefdes.FormattingEnabled = true;
      this.dlExpandRefdes.Location = new System.Drawing.Point(23, 43);
      this.dlExpandRefdes.Name = "dlExpandRefdes";
      this.dlExpandRefdes.Size = new System.Drawing.Size(349, 21);
      this.dlExpandRefdes.TabIndex = 1;
      // 
      // CompareItems_Options
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbxStat2);
      this.Controls.Add(this.gbxStat1);
      this.Name = "CompareItems_Options";
      this.Size = new System.Drawing.Size(386, 210);
      this.gbxStat1.ResumeLayout(false);
      this.gbxStat1.PerformLayout();
      this.gbxStat2.ResumeLayout(false);
      this.gbxStat2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox gbxStat1;
    private System.Windows.Forms.ComboBox dlMatchField;
    private System.Windows.Forms.RadioButton rbType1;
    private System.Windows.Forms.RadioButton rbType0;
    private System.Windows.Forms.GroupBox gbxStat2;
    private System.Windows.Forms.CheckBox cbxExpandRefdes;
    private System.Windows.Forms.ComboBox dlExpandRefdes;
  }
}
