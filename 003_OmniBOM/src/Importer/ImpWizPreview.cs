/*
 * Shows a read-only grid preview of the data the import wizard would load. The constructor builds
 * a separate page 5 control, loads it from the importer form, and binds the grid to that control's
 * table. The table is loaded once, so the preview reflects the options as they were when the
 * dialog opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.Importer
{
    /// <summary>
    /// Shows the rows the wizard would import with the options set so far: the columns checked
    /// on page 4, with wrapped rows and the hierarchy column applied as page 5 applies them.
    /// </summary>
    public class ImpWizPreview : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgPreview;
        private System.Windows.Forms.Button btnClose;

        public ImpWizPreview(ImporterForm pImporter)
        {
            InitializeComponent();

            // A page of its own does the work, so the wizard's page 5 keeps its edits.
            ImpWiz_Page5 ucPreview = new ImpWiz_Page5();
            // All the import options are read from pImporter during this call, and the grid is not
            // refreshed afterwards.
            ucPreview.LoadImportData(pImporter);
            // The grid is read-only and allows no added or deleted rows, so the bound table cannot
            // be changed through this dialog.
            dgPreview.DataSource = ucPreview.dtImportSource;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Close is also the form's CancelButton, so pressing Esc closes the dialog too.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgPreview = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPreview
            // 
            this.dgPreview.AllowUserToAddRows = false;
            this.dgPreview.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(226, 236, 245);
            this.dgPreview.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPreview.Location = new System.Drawing.Point(3, 3);
            this.dgPreview.Name = "dgPreview";
            this.dgPreview.ReadOnly = true;
            this.dgPreview.RowHeadersWidth = 25;
            this.dgPreview.Size = new System.Drawing.Size(564, 300);
            this.dgPreview.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(492, 309);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ImpWizPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(570, 338);
            this.Controls.Add(this.dgPreview);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "ImpWizPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Preview";
            ((System.ComponentModel.ISupportInitialize)(this.dgPreview)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
