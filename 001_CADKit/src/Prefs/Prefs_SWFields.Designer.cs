namespace CADKit.Prefs
{
	partial class Prefs_SWFields
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gb2;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnMoveUp;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.ListView lvCustomFields;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.TextBox tbxCustomField;
		private System.Windows.Forms.TextBox tbxRevision;
		private System.Windows.Forms.Label lblStat2;
		private System.Windows.Forms.TextBox tbxDescription;
		private System.Windows.Forms.Label lblStat1;
		private System.Windows.Forms.TextBox tbxPN_ToChars;
		private System.Windows.Forms.TextBox tbxPN_FirstChars;
		private System.Windows.Forms.TextBox tbxPNField;
		private System.Windows.Forms.ComboBox dlPNModelOption;
		private System.Windows.Forms.Label lblPNStat1_2;
		private System.Windows.Forms.Label lblPNStat1_1;
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.Label lblPNStat1_0;
		private System.Windows.Forms.RadioButton rbPMOption1;
		private System.Windows.Forms.RadioButton rbPMOption0;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lvCustomFields = new System.Windows.Forms.ListView();
			this.btnAdd = new System.Windows.Forms.Button();
			this.tbxCustomField = new System.Windows.Forms.TextBox();
			this.tbxRevision = new System.Windows.Forms.TextBox();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.tbxDescription = new System.Windows.Forms.TextBox();
			this.lblStat1 = new System.Windows.Forms.Label();
			this.tbxPN_ToChars = new System.Windows.Forms.TextBox();
			this.tbxPN_FirstChars = new System.Windows.Forms.TextBox();
			this.tbxPNField = new System.Windows.Forms.TextBox();
			this.dlPNModelOption = new System.Windows.Forms.ComboBox();
			this.lblPNStat1_2 = new System.Windows.Forms.Label();
			this.lblPNStat1_1 = new System.Windows.Forms.Label();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.lblPNStat1_0 = new System.Windows.Forms.Label();
			this.rbPMOption1 = new System.Windows.Forms.RadioButton();
			this.rbPMOption0 = new System.Windows.Forms.RadioButton();
			this.gb2.SuspendLayout();
			this.gb1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb2
			// 
			this.gb2.Controls.Add(this.btnMoveDown);
			this.gb2.Controls.Add(this.btnMoveUp);
			this.gb2.Controls.Add(this.btnRemove);
			this.gb2.Controls.Add(this.lvCustomFields);
			this.gb2.Controls.Add(this.btnAdd);
			this.gb2.Controls.Add(this.tbxCustomField);
			this.gb2.Location = new System.Drawing.Point(0, 159);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(397, 160);
			this.gb2.TabIndex = 11;
			this.gb2.TabStop = false;
			this.gb2.Text = "Custom Fields";
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Location = new System.Drawing.Point(313, 91);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
			this.btnMoveDown.TabIndex = 5;
			this.btnMoveDown.Text = "Move Down";
			this.btnMoveDown.UseVisualStyleBackColor = true;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Location = new System.Drawing.Point(313, 67);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
			this.btnMoveUp.TabIndex = 4;
			this.btnMoveUp.Text = "Move Up";
			this.btnMoveUp.UseVisualStyleBackColor = true;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(313, 43);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 3;
			this.btnRemove.Text = "Remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// lvCustomFields
			// 
			this.lvCustomFields.FullRowSelect = true;
			this.lvCustomFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvCustomFields.HideSelection = false;
			this.lvCustomFields.Location = new System.Drawing.Point(7, 43);
			this.lvCustomFields.Name = "lvCustomFields";
			this.lvCustomFields.Size = new System.Drawing.Size(300, 111);
			this.lvCustomFields.TabIndex = 2;
			this.lvCustomFields.UseCompatibleStateImageBehavior = false;
			this.lvCustomFields.View = System.Windows.Forms.View.Details;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(313, 15);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// tbxCustomField
			// 
			this.tbxCustomField.Location = new System.Drawing.Point(7, 17);
			this.tbxCustomField.Name = "tbxCustomField";
			this.tbxCustomField.Size = new System.Drawing.Size(301, 20);
			this.tbxCustomField.TabIndex = 0;
			// 
			// tbxRevision
			// 
			this.tbxRevision.Location = new System.Drawing.Point(164, 133);
			this.tbxRevision.Name = "tbxRevision";
			this.tbxRevision.Size = new System.Drawing.Size(233, 20);
			this.tbxRevision.TabIndex = 10;
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(4, 136);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(139, 13);
			this.lblStat2.TabIndex = 9;
			this.lblStat2.Text = "Read revision from property:";
			// 
			// tbxDescription
			// 
			this.tbxDescription.Location = new System.Drawing.Point(164, 107);
			this.tbxDescription.Name = "tbxDescription";
			this.tbxDescription.Size = new System.Drawing.Size(233, 20);
			this.tbxDescription.TabIndex = 8;
			// 
			// lblStat1
			// 
			this.lblStat1.AutoSize = true;
			this.lblStat1.Location = new System.Drawing.Point(4, 110);
			this.lblStat1.Name = "lblStat1";
			this.lblStat1.Size = new System.Drawing.Size(154, 13);
			this.lblStat1.TabIndex = 7;
			this.lblStat1.Text = "Read description from property:";
			// 
			// tbxPN_ToChars
			// 
			this.tbxPN_ToChars.Location = new System.Drawing.Point(219, 71);
			this.tbxPN_ToChars.Name = "tbxPN_ToChars";
			this.tbxPN_ToChars.Size = new System.Drawing.Size(51, 20);
			this.tbxPN_ToChars.TabIndex = 8;
			// 
			// tbxPN_FirstChars
			// 
			this.tbxPN_FirstChars.Location = new System.Drawing.Point(178, 71);
			this.tbxPN_FirstChars.Name = "tbxPN_FirstChars";
			this.tbxPN_FirstChars.Size = new System.Drawing.Size(51, 20);
			this.tbxPN_FirstChars.TabIndex = 5;
			// 
			// tbxPNField
			// 
			this.tbxPNField.Location = new System.Drawing.Point(120, 18);
			this.tbxPNField.Name = "tbxPNField";
			this.tbxPNField.Size = new System.Drawing.Size(274, 20);
			this.tbxPNField.TabIndex = 1;
			// 
			// dlPNModelOption
			// 
			this.dlPNModelOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlPNModelOption.FormattingEnabled = true;
			this.dlPNModelOption.Items.AddRange(new object[] {
			"Use entire model name",
			"Use model name prefix",
			"Read to character"});
			this.dlPNModelOption.Location = new System.Drawing.Point(120, 44);
			this.dlPNModelOption.Name = "dlPNModelOption";
			this.dlPNModelOption.Size = new System.Drawing.Size(274, 21);
			this.dlPNModelOption.TabIndex = 3;
			this.dlPNModelOption.SelectedIndexChanged += new System.EventHandler(this.OnModelNameOptionChanged);
			// 
			// lblPNStat1_2
			// 
			this.lblPNStat1_2.AutoSize = true;
			this.lblPNStat1_2.Location = new System.Drawing.Point(117, 74);
			this.lblPNStat1_2.Name = "lblPNStat1_2";
			this.lblPNStat1_2.Size = new System.Drawing.Size(96, 13);
			this.lblPNStat1_2.TabIndex = 7;
			this.lblPNStat1_2.Text = "Read to character:";
			// 
			// lblPNStat1_1
			// 
			this.lblPNStat1_1.AutoSize = true;
			this.lblPNStat1_1.Location = new System.Drawing.Point(235, 74);
			this.lblPNStat1_1.Name = "lblPNStat1_1";
			this.lblPNStat1_1.Size = new System.Drawing.Size(57, 13);
			this.lblPNStat1_1.TabIndex = 6;
			this.lblPNStat1_1.Text = "characters";
			// 
			// gb1
			// 
			this.gb1.Controls.Add(this.tbxPN_ToChars);
			this.gb1.Controls.Add(this.tbxPN_FirstChars);
			this.gb1.Controls.Add(this.tbxPNField);
			this.gb1.Controls.Add(this.dlPNModelOption);
			this.gb1.Controls.Add(this.lblPNStat1_2);
			this.gb1.Controls.Add(this.lblPNStat1_1);
			this.gb1.Controls.Add(this.lblPNStat1_0);
			this.gb1.Controls.Add(this.rbPMOption1);
			this.gb1.Controls.Add(this.rbPMOption0);
			this.gb1.Location = new System.Drawing.Point(0, 2);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(400, 99);
			this.gb1.TabIndex = 6;
			this.gb1.TabStop = false;
			this.gb1.Text = "Part Numbers";
			// 
			// lblPNStat1_0
			// 
			this.lblPNStat1_0.AutoSize = true;
			this.lblPNStat1_0.Location = new System.Drawing.Point(117, 74);
			this.lblPNStat1_0.Name = "lblPNStat1_0";
			this.lblPNStat1_0.Size = new System.Drawing.Size(55, 13);
			this.lblPNStat1_0.TabIndex = 4;
			this.lblPNStat1_0.Text = "Read first:";
			// 
			// rbPMOption1
			// 
			this.rbPMOption1.AutoSize = true;
			this.rbPMOption1.Location = new System.Drawing.Point(7, 48);
			this.rbPMOption1.Name = "rbPMOption1";
			this.rbPMOption1.Size = new System.Drawing.Size(107, 17);
			this.rbPMOption1.TabIndex = 2;
			this.rbPMOption1.TabStop = true;
			this.rbPMOption1.Text = "Use model name:";
			this.rbPMOption1.UseVisualStyleBackColor = true;
			this.rbPMOption1.CheckedChanged += new System.EventHandler(this.OnPartNumberModeChange);
			// 
			// rbPMOption0
			// 
			this.rbPMOption0.AutoSize = true;
			this.rbPMOption0.Location = new System.Drawing.Point(7, 19);
			this.rbPMOption0.Name = "rbPMOption0";
			this.rbPMOption0.Size = new System.Drawing.Size(104, 17);
			this.rbPMOption0.TabIndex = 0;
			this.rbPMOption0.TabStop = true;
			this.rbPMOption0.Text = "Use file property:";
			this.rbPMOption0.UseVisualStyleBackColor = true;
			this.rbPMOption0.CheckedChanged += new System.EventHandler(this.OnPartNumberModeChange);
			// 
			// Prefs_SWFields
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gb2);
			this.Controls.Add(this.tbxRevision);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.tbxDescription);
			this.Controls.Add(this.lblStat1);
			this.Controls.Add(this.gb1);
			this.Name = "Prefs_SWFields";
			this.Size = new System.Drawing.Size(400, 320);
			this.Load += new System.EventHandler(this.Prefs_SWFields_Load);
			this.gb2.ResumeLayout(false);
			this.gb2.PerformLayout();
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
