namespace CADKit.Prefs
{
	partial class Prefs_Settings
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PropertyGrid pGridSettings;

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
			this.pGridSettings = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// pGridSettings
			// 
			this.pGridSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pGridSettings.Location = new System.Drawing.Point(0, 0);
			this.pGridSettings.Name = "pGridSettings";
			this.pGridSettings.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.pGridSettings.Size = new System.Drawing.Size(400, 320);
			this.pGridSettings.TabIndex = 0;
			// 
			// Prefs_Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pGridSettings);
			this.Name = "Prefs_Settings";
			this.Size = new System.Drawing.Size(400, 320);
			this.Load += new System.EventHandler(this.OnSettings_Load);
			this.ResumeLayout(false);

		}

		#endregion

		public class DefaultFormConverter : System.ComponentModel.StringConverter
		{
			public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
			{
				string[] aValues = new string[4];

				aValues[0] = "Home Page";
				aValues[1] = "PADS Logic Adapter";
				aValues[2] = "SolidWorks Adapter";
				aValues[3] = "Solid Edge Adapter";

				return new System.ComponentModel.TypeConverter.StandardValuesCollection(aValues);
			}

			public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			{
				//false if a value other than list is valid
				return false;
			}
		}
	}
}
