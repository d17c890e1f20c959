/*
 * Options dialog with three preference pages, one per tab. When the dialog is first shown, it
 * selects every tab in turn. OK then calls SaveSettings on each page in turn and closes with
 * DialogResult.OK. Cancel closes through the button's DialogResult without calling any page's
 * SaveSettings.
 */
using System;
using System.Windows.Forms;

namespace OmniBOM.Prefs
{
	/// <summary>
	/// Options dialog: one tab per preference page. OK saves every page.
	/// </summary>
	public class Preferences : Form
	{
		private System.ComponentModel.IContainer components = null;
		private TabControl tabPages;
		private TabPage tabGeneral;
		private TabPage tabStartup;
		private TabPage tabValbeno;
		private Button btnOK;
		private Button btnCancel;

		/// <summary>
		/// Public, so a caller can reach a page before or after the dialog is shown.
		/// </summary>
		public PrefsGeneral ucGeneral;
		public PrefsStartup ucStartup;
		public PrefsValbeno ucValbeno;

		public Preferences(OmniBOMFrame pFrame)
		{
			ucGeneral = new PrefsGeneral();
			ucStartup = new PrefsStartup(pFrame);
			ucValbeno = new PrefsValbeno();
			InitializeComponent();
		}

		/// <summary>
		/// A page fills its controls from the settings when it is first shown, so every tab is
		/// shown once before OK can save them all.
		/// </summary>
		private void Preferences_Shown(object sender, EventArgs e)
		{
			// Going from the last index down to 0 leaves the first tab, General, selected when the
			// loop ends.
			for (int i = tabPages.TabCount - 1; i >= 0; i--)
				tabPages.SelectedIndex = i;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ucGeneral.SaveSettings();
			ucStartup.SaveSettings();
			ucValbeno.SaveSettings();
			DialogResult = DialogResult.OK;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabPages = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.tabStartup = new System.Windows.Forms.TabPage();
			this.tabValbeno = new System.Windows.Forms.TabPage();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabPages.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPages
			// 
			this.tabPages.Controls.Add(this.tabGeneral);
			this.tabPages.Controls.Add(this.tabStartup);
			this.tabPages.Controls.Add(this.tabValbeno);
			this.tabPages.Location = new System.Drawing.Point(8, 8);
			this.tabPages.Name = "tabPages";
			this.tabPages.SelectedIndex = 0;
			this.tabPages.Size = new System.Drawing.Size(364, 283);
			this.tabPages.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.ucGeneral);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Text = "General";
			// 
			// tabStartup
			// 
			this.tabStartup.Controls.Add(this.ucStartup);
			this.tabStartup.Name = "tabStartup";
			this.tabStartup.Text = "Startup";
			// 
			// tabValbeno
			// 
			this.tabValbeno.Controls.Add(this.ucValbeno);
			this.tabValbeno.Name = "tabValbeno";
			this.tabValbeno.Text = "Valbeno";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(216, 298);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(297, 298);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// Preferences
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(380, 330);
			this.Controls.Add(this.tabPages);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Preferences";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Shown += new System.EventHandler(this.Preferences_Shown);
			this.tabPages.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
