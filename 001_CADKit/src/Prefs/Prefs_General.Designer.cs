namespace CADKit.Prefs {
    partial class Prefs_General {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tbxServer = new System.Windows.Forms.TextBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.tbxDatabase = new System.Windows.Forms.TextBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.tbxLoginName = new System.Windows.Forms.TextBox();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.lblStat4 = new System.Windows.Forms.Label();
            this.cbxAutoLogin = new System.Windows.Forms.CheckBox();
            this.lblStat5 = new System.Windows.Forms.Label();
            this.tbxValbenoURL = new System.Windows.Forms.TextBox();
            this.lblStat6 = new System.Windows.Forms.Label();
            this.dlAdapter = new System.Windows.Forms.ComboBox();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxMaximize = new System.Windows.Forms.CheckBox();
            this.gb1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxServer
            // 
            this.tbxServer.Location = new System.Drawing.Point( 103, 19 );
            this.tbxServer.Name = "tbxServer";
            this.tbxServer.Size = new System.Drawing.Size( 287, 20 );
            this.tbxServer.TabIndex = 1;
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point( 3, 22 );
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size( 76, 13 );
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Valbeno Server:";
            // 
            // tbxDatabase
            // 
            this.tbxDatabase.Location = new System.Drawing.Point( 103, 45 );
            this.tbxDatabase.Name = "tbxDatabase";
            this.tbxDatabase.Size = new System.Drawing.Size( 287, 20 );
            this.tbxDatabase.TabIndex = 3;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point( 3, 48 );
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size( 91, 13 );
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Valbeno Database:";
            // 
            // tbxLoginName
            // 
            this.tbxLoginName.Location = new System.Drawing.Point( 103, 19 );
            this.tbxLoginName.Name = "tbxLoginName";
            this.tbxLoginName.Size = new System.Drawing.Size( 287, 20 );
            this.tbxLoginName.TabIndex = 1;
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point( 3, 22 );
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size( 88, 13 );
            this.lblStat3.TabIndex = 0;
            this.lblStat3.Text = "Login user name:";
            // 
            // tbxPassword
            // 
            this.tbxPassword.Location = new System.Drawing.Point( 103, 64 );
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.Size = new System.Drawing.Size( 287, 20 );
            this.tbxPassword.TabIndex = 4;
            this.tbxPassword.UseSystemPasswordChar = true;
            // 
            // lblStat4
            // 
            this.lblStat4.AutoSize = true;
            this.lblStat4.Location = new System.Drawing.Point( 3, 67 );
            this.lblStat4.Name = "lblStat4";
            this.lblStat4.Size = new System.Drawing.Size( 84, 13 );
            this.lblStat4.TabIndex = 3;
            this.lblStat4.Text = "Login password:";
            // 
            // cbxAutoLogin
            // 
            this.cbxAutoLogin.AutoSize = true;
            this.cbxAutoLogin.Location = new System.Drawing.Point( 103, 45 );
            this.cbxAutoLogin.Name = "cbxAutoLogin";
            this.cbxAutoLogin.Size = new System.Drawing.Size( 192, 17 );
            this.cbxAutoLogin.TabIndex = 2;
            this.cbxAutoLogin.Text = "Automatically log in when launched";
            this.cbxAutoLogin.UseVisualStyleBackColor = true;
            this.cbxAutoLogin.CheckedChanged += new System.EventHandler( this.OnAutoLoginChanged );
            // 
            // lblStat5
            // 
            this.lblStat5.AutoSize = true;
            this.lblStat5.Location = new System.Drawing.Point( 3, 79 );
            this.lblStat5.Name = "lblStat5";
            this.lblStat5.Size = new System.Drawing.Size( 101, 13 );
            this.lblStat5.TabIndex = 4;
            this.lblStat5.Text = "Valbeno Server URL:";
            // 
            // tbxValbenoURL
            // 
            this.tbxValbenoURL.Location = new System.Drawing.Point( 12, 95 );
            this.tbxValbenoURL.Name = "tbxValbenoURL";
            this.tbxValbenoURL.Size = new System.Drawing.Size( 378, 20 );
            this.tbxValbenoURL.TabIndex = 5;
            // 
            // lblStat6
            // 
            this.lblStat6.AutoSize = true;
            this.lblStat6.Location = new System.Drawing.Point( 3, 264 );
            this.lblStat6.Name = "lblStat6";
            this.lblStat6.Size = new System.Drawing.Size( 67, 13 );
            this.lblStat6.TabIndex = 2;
            this.lblStat6.Text = "Default form:";
            // 
            // dlAdapter
            // 
            this.dlAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlAdapter.FormattingEnabled = true;
            this.dlAdapter.Items.AddRange( new object[] {
            "Home Page",
            "PADS Logic Adapter",
            "SolidWorks Adapter",
            "Solid Edge Adapter"} );
            this.dlAdapter.Location = new System.Drawing.Point( 103, 261 );
            this.dlAdapter.Name = "dlAdapter";
            this.dlAdapter.Size = new System.Drawing.Size( 287, 21 );
            this.dlAdapter.TabIndex = 3;
            // 
            // gb1
            // 
            this.gb1.Controls.Add( this.lblStat1 );
            this.gb1.Controls.Add( this.tbxServer );
            this.gb1.Controls.Add( this.tbxDatabase );
            this.gb1.Controls.Add( this.lblStat5 );
            this.gb1.Controls.Add( this.lblStat2 );
            this.gb1.Controls.Add( this.tbxValbenoURL );
            this.gb1.Location = new System.Drawing.Point( 0, 0 );
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size( 400, 126 );
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Valbeno Database/Services";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.cbxAutoLogin );
            this.groupBox1.Controls.Add( this.lblStat3 );
            this.groupBox1.Controls.Add( this.lblStat4 );
            this.groupBox1.Controls.Add( this.tbxPassword );
            this.groupBox1.Controls.Add( this.tbxLoginName );
            this.groupBox1.Location = new System.Drawing.Point( 0, 144 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 400, 94 );
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Login";
            // 
            // cbxMaximize
            // 
            this.cbxMaximize.AutoSize = true;
            this.cbxMaximize.Location = new System.Drawing.Point( 103, 289 );
            this.cbxMaximize.Name = "cbxMaximize";
            this.cbxMaximize.Size = new System.Drawing.Size( 139, 17 );
            this.cbxMaximize.TabIndex = 4;
            this.cbxMaximize.Text = "Maximize form at startup";
            this.cbxMaximize.UseVisualStyleBackColor = true;
            // 
            // Prefs_General
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.cbxMaximize );
            this.Controls.Add( this.gb1 );
            this.Controls.Add( this.dlAdapter );
            this.Controls.Add( this.lblStat6 );
            this.Controls.Add( this.groupBox1 );
            this.Name = "Prefs_General";
            this.Size = new System.Drawing.Size( 400, 320 );
            this.Load += new System.EventHandler( this.Prefs_General_Load );
            this.gb1.ResumeLayout( false );
            this.gb1.PerformLayout();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbxServer;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.TextBox tbxDatabase;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.TextBox tbxLoginName;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.TextBox tbxPassword;
        private System.Windows.Forms.Label lblStat4;
        private System.Windows.Forms.CheckBox cbxAutoLogin;
        private System.Windows.Forms.Label lblStat5;
        private System.Windows.Forms.TextBox tbxValbenoURL;
        private System.Windows.Forms.Label lblStat6;
        private System.Windows.Forms.ComboBox dlAdapter;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbxMaximize;
    }
}
