namespace CADKit {
    partial class HomePage {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomePage));
            this.imgPADS = new System.Windows.Forms.PictureBox();
            this.lnkPads1 = new System.Windows.Forms.LinkLabel();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lnkPads2 = new System.Windows.Forms.LinkLabel();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.imgSW = new System.Windows.Forms.PictureBox();
            this.lnkSW2 = new System.Windows.Forms.LinkLabel();
            this.lnkSW1 = new System.Windows.Forms.LinkLabel();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.imgSE = new System.Windows.Forms.PictureBox();
            this.lnkSE2 = new System.Windows.Forms.LinkLabel();
            this.lnkSE1 = new System.Windows.Forms.LinkLabel();
            this.imgOptions = new System.Windows.Forms.PictureBox();
            this.lnkOptions1 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.imgPADS)).BeginInit();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSW)).BeginInit();
            this.gb3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // imgPADS
            // 
            this.imgPADS.Image = global::CADKit.Properties.Resources.logic32;
            this.imgPADS.Location = new System.Drawing.Point(6, 19);
            this.imgPADS.Name = "imgPADS";
            this.imgPADS.Size = new System.Drawing.Size(32, 32);
            this.imgPADS.TabIndex = 0;
            this.imgPADS.TabStop = false;
            this.imgPADS.Click += new System.EventHandler(this.OnLaunchPADs);
            this.imgPADS.MouseEnter += new System.EventHandler(this.OnMouseEnterImage);
            this.imgPADS.MouseLeave += new System.EventHandler(this.OnMouseLeaveImage);
            // 
            // lnkPads1
            // 
            this.lnkPads1.ActiveLinkColor = System.Drawing.Color.YellowGreen;
            this.lnkPads1.AutoSize = true;
            this.lnkPads1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkPads1.ForeColor = System.Drawing.Color.Maroon;
            this.lnkPads1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkPads1.LinkColor = System.Drawing.Color.Navy;
            this.lnkPads1.Location = new System.Drawing.Point(44, 19);
            this.lnkPads1.Name = "lnkPads1";
            this.lnkPads1.Size = new System.Drawing.Size(167, 13);
            this.lnkPads1.TabIndex = 1;
            this.lnkPads1.TabStop = true;
            this.lnkPads1.Text = "PADS Logic CADKit Adapter";
            this.lnkPads1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLaunchPADs);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.imgPADS);
            this.gb1.Controls.Add(this.lnkPads2);
            this.gb1.Controls.Add(this.lnkPads1);
            this.gb1.ForeColor = System.Drawing.Color.Peru;
            this.gb1.Location = new System.Drawing.Point(12, 12);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(395, 65);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            this.gb1.Text = "PADs Adapter";
            // 
            // lnkPads2
            // 
            this.lnkPads2.ActiveLinkColor = System.Drawing.Color.YellowGreen;
            this.lnkPads2.AutoSize = true;
            this.lnkPads2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkPads2.ForeColor = System.Drawing.Color.Maroon;
            this.lnkPads2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkPads2.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lnkPads2.Location = new System.Drawing.Point(58, 38);
            this.lnkPads2.Name = "lnkPads2";
            this.lnkPads2.Size = new System.Drawing.Size(321, 13);
            this.lnkPads2.TabIndex = 1;
            this.lnkPads2.TabStop = true;
            this.lnkPads2.Text = "Add/Update/Check schematic components from Valbeno Database";
            this.lnkPads2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLaunchPADs);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.imgSW);
            this.gb2.Controls.Add(this.lnkSW2);
            this.gb2.Controls.Add(this.lnkSW1);
            this.gb2.ForeColor = System.Drawing.Color.Maroon;
            this.gb2.Location = new System.Drawing.Point(12, 83);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(395, 65);
            this.gb2.TabIndex = 3;
            this.gb2.TabStop = false;
            this.gb2.Text = "SolidWorks Adapter";
            // 
            // imgSW
            // 
            this.imgSW.Image = global::CADKit.Properties.Resources.works32;
            this.imgSW.Location = new System.Drawing.Point(6, 19);
            this.imgSW.Name = "imgSW";
            this.imgSW.Size = new System.Drawing.Size(32, 32);
            this.imgSW.TabIndex = 0;
            this.imgSW.TabStop = false;
            this.imgSW.Click += new System.EventHandler(this.OnLaunchSolidWorks);
            this.imgSW.MouseEnter += new System.EventHandler(this.OnMouseEnterImage);
            this.imgSW.MouseLeave += new System.EventHandler(this.OnMouseLeaveImage);
            // 
            // lnkSW2
            // 
            this.lnkSW2.ActiveLinkColor = System.Drawing.Color.YellowGreen;
            this.lnkSW2.AutoSize = true;
            this.lnkSW2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSW2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSW2.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lnkSW2.Location = new System.Drawing.Point(58, 38);
            this.lnkSW2.Name = "lnkSW2";
            this.lnkSW2.Size = new System.Drawing.Size(276, 13);
            this.lnkSW2.TabIndex = 1;
            this.lnkSW2.TabStop = true;
            this.lnkSW2.Text = "Create BOMs, check models from SolidWorks assemblies";
            this.lnkSW2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLaunchSolidWorks);
            // 
            // lnkSW1
            // 
            this.lnkSW1.ActiveLinkColor = System.Drawing.Color.YellowGreen;
            this.lnkSW1.AutoSize = true;
            this.lnkSW1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSW1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSW1.LinkColor = System.Drawing.Color.Navy;
            this.lnkSW1.Location = new System.Drawing.Point(44, 19);
            this.lnkSW1.Name = "lnkSW1";
            this.lnkSW1.Size = new System.Drawing.Size(163, 13);
            this.lnkSW1.TabIndex = 1;
            this.lnkSW1.TabStop = true;
            this.lnkSW1.Text = "SolidWorks CADKit Adapter";
            this.lnkSW1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLaunchSolidWorks);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.imgSE);
            this.gb3.Controls.Add(this.lnkSE2);
            this.gb3.Controls.Add(this.lnkSE1);
            this.gb3.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.gb3.Location = new System.Drawing.Point(12, 154);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(395, 65);
            this.gb3.TabIndex = 4;
            this.gb3.TabStop = false;
            this.gb3.Text = "Solid Edge Adapter";
            // 
            // imgSE
            // 
            this.imgSE.Image = global::CADKit.Properties.Resources.edge32;
            this.imgSE.Location = new System.Drawing.Point(6, 19);
            this.imgSE.Name = "imgSE";
            this.imgSE.Size = new System.Drawing.Size(32, 32);
            this.imgSE.TabIndex = 0;
            this.imgSE.TabStop = false;
            this.imgSE.Click += new System.EventHandler(this.OnLaunchSolidEdge);
            this.imgSE.MouseEnter += new System.EventHandler(this.OnMouseEnterImage);
            this.imgSE.MouseLeave += new System.EventHandler(this.OnMouseLeaveImage);
            // 
            // lnkSE2
            // 
            this.lnkSE2.ActiveLinkColor = System.Drawing.Color.YellowGreen;
            this.lnkSE2.AutoSize = true;
            this.lnkSE2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSE2.ForeColor = System.Drawing.Color.Maroon;
            this.lnkSE2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSE2.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lnkSE2.Location = new System.Drawing.Point(58, 38);
            this.lnkSE2.Name = "lnkSE2";
            this.lnkSE2.Size = new System.Drawing.Size(273, 13);
            this.lnkSE2.TabIndex = 1;
            this.lnkSE2.TabStop = true;
            this.lnkSE2.Text = "Create BOMs, check models from Solid Edge assemblies";
            this.lnkSE2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLaunchSolidEdge);
            // 
            // lnkSE1
            // 
            this.lnkSE1.ActiveLinkColor = System.Drawing.Color.YellowGreen;
            this.lnkSE1.AutoSize = true;
            this.lnkSE1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSE1.ForeColor = System.Drawing.Color.Maroon;
            this.lnkSE1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSE1.LinkColor = System.Drawing.Color.Navy;
            this.lnkSE1.Location = new System.Drawing.Point(44, 19);
            this.lnkSE1.Name = "lnkSE1";
            this.lnkSE1.Size = new System.Drawing.Size(160, 13);
            this.lnkSE1.TabIndex = 1;
            this.lnkSE1.TabStop = true;
            this.lnkSE1.Text = "Solid Edge CADKit Adapter";
            this.lnkSE1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLaunchSolidEdge);
            // 
            // imgOptions
            // 
            this.imgOptions.Image = global::CADKit.Properties.Resources.options;
            this.imgOptions.Location = new System.Drawing.Point(12, 234);
            this.imgOptions.Name = "imgOptions";
            this.imgOptions.Size = new System.Drawing.Size(16, 16);
            this.imgOptions.TabIndex = 0;
            this.imgOptions.TabStop = false;
            this.imgOptions.Click += new System.EventHandler(this.OnLaunchOptions);
            this.imgOptions.MouseEnter += new System.EventHandler(this.OnMouseEnterImage);
            this.imgOptions.MouseLeave += new System.EventHandler(this.OnMouseLeaveImage);
            // 
            // lnkOptions1
            // 
            this.lnkOptions1.ActiveLinkColor = System.Drawing.Color.YellowGreen;
            this.lnkOptions1.AutoSize = true;
            this.lnkOptions1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkOptions1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkOptions1.LinkColor = System.Drawing.Color.Navy;
            this.lnkOptions1.Location = new System.Drawing.Point(32, 236);
            this.lnkOptions1.Name = "lnkOptions1";
            this.lnkOptions1.Size = new System.Drawing.Size(105, 13);
            this.lnkOptions1.TabIndex = 1;
            this.lnkOptions1.TabStop = true;
            this.lnkOptions1.Text = "Options/Preferences";
            this.lnkOptions1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLaunchOptions);
            // 
            // HomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 362);
            this.Controls.Add(this.imgOptions);
            this.Controls.Add(this.gb3);
            this.Controls.Add(this.lnkOptions1);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HomePage";
            this.Text = "Home Page";
            ((System.ComponentModel.ISupportInitialize)(this.imgPADS)).EndInit();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSW)).EndInit();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgOptions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox imgPADS;
        private System.Windows.Forms.LinkLabel lnkPads1;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.LinkLabel lnkPads2;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.PictureBox imgSW;
        private System.Windows.Forms.LinkLabel lnkSW2;
        private System.Windows.Forms.LinkLabel lnkSW1;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.PictureBox imgSE;
        private System.Windows.Forms.LinkLabel lnkSE2;
        private System.Windows.Forms.LinkLabel lnkSE1;
        private System.Windows.Forms.PictureBox imgOptions;
        private System.Windows.Forms.LinkLabel lnkOptions1;
    }
}
