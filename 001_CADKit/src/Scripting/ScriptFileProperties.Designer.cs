namespace CADKit.Scripting {
    partial class ScriptFileProperties {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bntOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.tbxName = new System.Windows.Forms.TextBox();
            this.tbxDesc = new System.Windows.Forms.TextBox();
            this.tbxFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point( 0, 149 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 482, 2 );
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point( 306, 157 );
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size( 75, 23 );
            this.bntOK.TabIndex = 8;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler( this.bntOK_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 387, 157 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point( 5, 5 );
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size( 38, 13 );
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Name:";
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point( 5, 55 );
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size( 63, 13 );
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Description:";
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point( 5, 105 );
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size( 53, 13 );
            this.lblStat3.TabIndex = 4;
            this.lblStat3.Text = "Script file:";
            // 
            // tbxName
            // 
            this.tbxName.Location = new System.Drawing.Point( 12, 21 );
            this.tbxName.Name = "tbxName";
            this.tbxName.Size = new System.Drawing.Size( 450, 20 );
            this.tbxName.TabIndex = 1;
            // 
            // tbxDesc
            // 
            this.tbxDesc.Location = new System.Drawing.Point( 12, 71 );
            this.tbxDesc.Name = "tbxDesc";
            this.tbxDesc.Size = new System.Drawing.Size( 450, 20 );
            this.tbxDesc.TabIndex = 3;
            // 
            // tbxFile
            // 
            this.tbxFile.Location = new System.Drawing.Point( 12, 121 );
            this.tbxFile.Name = "tbxFile";
            this.tbxFile.Size = new System.Drawing.Size( 423, 20 );
            this.tbxFile.TabIndex = 5;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point( 437, 119 );
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size( 25, 23 );
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler( this.btnBrowse_Click );
            // 
            // ScriptFileProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 474, 186 );
            this.Controls.Add( this.btnBrowse );
            this.Controls.Add( this.tbxFile );
            this.Controls.Add( this.tbxDesc );
            this.Controls.Add( this.tbxName );
            this.Controls.Add( this.lblStat3 );
            this.Controls.Add( this.lblStat2 );
            this.Controls.Add( this.lblStat1 );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.bntOK );
            this.Controls.Add( this.btnCancel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptFileProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Script File Properties";
            this.Load += new System.EventHandler( this.ScriptFileProperties_Load );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bntOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.TextBox tbxName;
        private System.Windows.Forms.TextBox tbxDesc;
        private System.Windows.Forms.TextBox tbxFile;
        private System.Windows.Forms.Button btnBrowse;
    }
}
