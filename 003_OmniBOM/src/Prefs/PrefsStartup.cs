/*
 * Lets the user view and edit the default sheet settings held in the application settings: sheet
 * name, row count, column count, column mode and a list of named columns. The Load handler copies
 * the stored strings into the controls, and SaveSettings writes them back and persists them;
 * nothing here calls SaveSettings, so edits reach the settings only when it is invoked. Two radio
 * buttons switch between a generic column count and the named list, enabling one set of controls
 * or the other. Names come from an InputFormText prompt, in-place edits, reordering, removal, or
 * the frame's active view.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

namespace OmniBOM.Prefs
{
	public class PrefsStartup : UserControl
	{
		#region Globals

		/// <summary>
		/// May be null; it is only used to find an active view, which decides whether Use Current
		/// is shown and supplies its column names.
		/// </summary>
		public OmniBOMFrame pBOMFrame;
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.RadioButton rb0;
		private System.Windows.Forms.RadioButton rb1;
		private System.Windows.Forms.GroupBox gbx1;
		private System.Windows.Forms.ListView lvCustColumns;
		private System.Windows.Forms.Label lblStat1;
		private System.Windows.Forms.TextBox tbxSheetName;
		private System.Windows.Forms.Label lblStat2;
		private System.Windows.Forms.NumericUpDown tbxRowCounter;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.NumericUpDown tbxColCounter;
		private System.Windows.Forms.Button btnUseCurrent;
		#endregion

		public PrefsStartup(OmniBOMFrame pRent)
		{
			pBOMFrame = pRent;
			InitializeComponent();
		}

		private void PrefsStartup_Load(object sender, System.EventArgs e)
		{
			//default sheet settings:
			this.tbxSheetName.Text = (string)OmniBOM.Properties.Settings.Default["DefaultSheetName"];

			string TemString;
			//Rows
			TemString = this.StripNonNumericCharacters((string)OmniBOM.Properties.Settings.Default["DefaultSheetRowCount"]);
			if (TemString.Length < 1) {TemString = "9";}
			tbxRowCounter.Value = System.Convert.ToInt32(TemString);
			
			//columns
			TemString = this.StripNonNumericCharacters((string)OmniBOM.Properties.Settings.Default["DefaultSheetColumnCount"]);
			if (TemString.Length < 1) { TemString = "6";}
			tbxColCounter.Value = System.Convert.ToInt32(TemString);
			
			// A single header column lets the Details view show the names; AutoSizeFieldNames then
			// fits its width to the content.
			lvCustColumns.Columns.Add("Field Name");

			//named columns
			TemString = (string) OmniBOM.Properties.Settings.Default["DefaultSheetColumnNames"];
			if (TemString.Length > 0) 
			{
				// Empty pieces are dropped, so "Part;;Qty" yields Part and Qty.
				ArrayList test = this.ExpandDelimitedString(TemString, ";", false);
				foreach (string strName in test)
				{
					lvCustColumns.Items.Add(strName);
				}
			}
			AutoSizeFieldNames();

			//Column Mode

			rb0.Checked = true;
			// Generic mode is the default; only the exact string "1" selects named mode.
			rb1.Checked = false;

			TemString = (string) OmniBOM.Properties.Settings.Default["DefaultSheetColumnMode"];
			if (TemString == "1") 
			{
				rb0.Checked = false;
				rb1.Checked = true;
			}
			// Called directly so the enable states match the mode even if no CheckedChanged event
			// fires.
			this.ColumnModeChanged();
			
			//other miscellaneous stuff
			this.btnUseCurrent.Visible = false;
			// Use Current is shown only when an active view exists at load time.
			if (this.pBOMFrame != null)
			{
				OmniBOMView pBomView = this.pBOMFrame.GetActiveBOM(false);
				if (pBomView != null) {this.btnUseCurrent.Visible = true;}
			}

		}

		public void AutoSizeFieldNames()
		{
			this.lvCustColumns.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		}

		public void SaveSettings()
		{
			string strData;
			string SingleData;

			//default sheet settings:
			
			//name:
			strData = this.tbxSheetName.Text.Trim();
			// A blank or whitespace-only name is stored as "Sheet 1".
			if (strData.Length < 1) { strData = "Sheet 1";}
			OmniBOM.Properties.Settings.Default["DefaultSheetName"] = strData;
			
			//Rows
			strData = this.StripNonNumericCharacters(this.tbxRowCounter.Value.ToString());
			// Fallbacks here are 6 rows and 9 columns, used only if the counter text has no
			// digits.
			if (strData.Length < 1) {strData = "6";}
			OmniBOM.Properties.Settings.Default["DefaultSheetRowCount"] = strData;

			//columns
			strData = this.StripNonNumericCharacters(this.tbxColCounter.Value.ToString());
			if (strData.Length < 1) {strData = "9";}
			OmniBOM.Properties.Settings.Default["DefaultSheetColumnCount"] = strData;
		
			//column mode

			strData = "0";
			// Mode is stored as "0" or "1", the form that the load handler reads back.
			if (this.rb1.Checked) { strData = "1";}
			OmniBOM.Properties.Settings.Default["DefaultSheetColumnMode"] = strData;
		
			//column names (strip dupes)

			strData = "";
			SingleData = ""; //current item to add to the data
			// Holds lower-cased names already seen; duplicates are dropped case-insensitively
			// keeping the first spelling, so Qty, qty, Part is saved as "Qty;Part".
			ArrayList HasColumn = new ArrayList();
			for (int i = 0; i < this.lvCustColumns.Items.Count; i++)
			{
				SingleData  = this.lvCustColumns.Items[i].Text;
				if (!(HasColumn.Contains(SingleData.ToLower())))
				{
					if (strData.Length > 0) {strData += ";";}
					strData += SingleData ;
				}
				HasColumn.Add(SingleData.ToLower());
			}
			
			OmniBOM.Properties.Settings.Default["DefaultSheetColumnNames"] = strData;
			OmniBOM.Properties.Settings.Default.Save();
		}
		
		private void OnColumnModeChanged(object sender, System.EventArgs e)
		{
			this.ColumnModeChanged();
		}
		
		/// <summary>
		/// Named mode disables the column counter and enables the list and its buttons; generic
		/// mode does the reverse.
		/// </summary>
		private void ColumnModeChanged()
		{
			bool Named = this.rb1.Checked;
			if (Named) {this.tbxColCounter.Enabled = false;}
			else {this.tbxColCounter.Enabled = true;}
			this.lvCustColumns.Enabled = Named;
			this.btnAdd.Enabled = Named;
			this.btnRemove.Enabled = Named;
			this.btnUp.Enabled = Named;
			this.btnDown.Enabled = Named;
			this.btnUseCurrent.Enabled = Named;
		}
		
		/// <summary>
		/// Keeps only the characters '0' to '9', so "-3" becomes "3" and "1.5" becomes "15".
		/// </summary>
		public string StripNonNumericCharacters(string strData)
		{
			int nByte;
			string strOut = "";
			for (int i = 0; i < strData.Length; i++)
			{
				nByte = strData[i];
				if ((nByte >= '0')&&(nByte <= '9'))
				{
					strOut = strOut + strData[i];
				}
			}
			return(strOut);
		}
		
        /// <summary>
        /// Split keeps empty pieces and bIncludeBlank decides whether they are added; pieces are
        /// length-tested before trimming, so " " counts as non-blank. An empty delimiter is
        /// replaced by ";".
        /// </summary>
        public ArrayList ExpandDelimitedString(string InputString, string Delimiter, bool bIncludeBlank)
        {
            //takes a string of substrings, parses into an arraylist
            ArrayList ListArray = new ArrayList();
            if (Delimiter.Length < 1) { Delimiter = ";";}
            foreach (string tp in InputString.Split(new string[] { Delimiter }, StringSplitOptions.None))
            {
                if (bIncludeBlank || tp.Length >= 1) { ListArray.Add(tp.Trim()); }
            }
            return ListArray;
        }

		#region Control Listeners

		private void OnAdd(object sender, System.EventArgs e)
		{
			// Blank input is refused and input is trimmed; one entry may hold several names
			// separated by ";".
			using (InputFormText prompt = new InputFormText("Field Names", "Specify new field name:", "", false, true))
			{
				if (prompt.ShowDialog() == DialogResult.OK)
				{
					string strVal = prompt.strNewValue;
					ArrayList strNames = this.ExpandDelimitedString(strVal, ";", false);
					foreach (string strName in strNames)
					{
						// The check runs against the list as it grows, so with B present the entry
						// "A; b; a" adds only A.
						if (this.GetCustomFieldIndex(strName, -1) == -1)
						{
							this.lvCustColumns.Items.Add(strName);
						}
					}
				}
			}
			this.AutoSizeFieldNames();
		}

		/// <summary>
		/// Comparison ignores case and the loop does not stop early, so the last match is returned;
		/// nIgnoreRow skips one row, and -1 checks every row.
		/// </summary>
		public int GetCustomFieldIndex(string strFieldName, int nIgnoreRow)
		{
			//returns index of custom field, or -1 if none, with optional ignored value
			int ret = -1;
			strFieldName = strFieldName.ToLower();
			for (int i = 0; i < this.lvCustColumns.Items.Count; i++)
			{
				if (i != nIgnoreRow)
				{
					if (this.lvCustColumns.Items[i].Text.ToLower() == strFieldName)
					{
						ret = i;
					}
				}
			}
			return ret;
		}
		
		private void OnRemove(object sender, System.EventArgs e)
		{
			// Walking from the end keeps RemoveAt from shifting rows not yet visited.
			for (int i = this.lvCustColumns.Items.Count - 1; i >= 0 ; i--)
			{
				if (this.lvCustColumns.Items[i].Selected)
				{
					this.lvCustColumns.Items.RemoveAt(i);
				}
			}
			this.AutoSizeFieldNames();
		}

		private void OnMoveUp(object sender, System.EventArgs e)
		{
			string strTem;
			// Starts at 1 because the top row cannot rise. The item is rebuilt from its text only
			// and re-selected, and walking upward moves a selected block, e.g. rows 2 and 3, up
			// together to rows 1 and 2.
			for (int i = 1; i < this.lvCustColumns.Items.Count; i ++)
			{
				if (this.lvCustColumns.Items[i].Selected)
				{
					strTem = this.lvCustColumns.Items[i].Text;
					this.lvCustColumns.Items.RemoveAt(i);
					this.lvCustColumns.Items.Insert(i - 1, strTem);
					this.lvCustColumns.Items[i-1].Selected = true;
				}
			}
		}

		private void OnMoveDown(object sender, System.EventArgs e)
		{
			string strTem;
			// Mirror of OnMoveUp: starts one above the last row and walks downward, so a selected
			// block moves down together.
			for (int i = this.lvCustColumns.Items.Count - 2; i >= 0; i --)
			{
				if (this.lvCustColumns.Items[i].Selected)
				{
					strTem = this.lvCustColumns.Items[i].Text;
					this.lvCustColumns.Items.RemoveAt(i);
					this.lvCustColumns.Items.Insert(i + 1, strTem);
					this.lvCustColumns.Items[i+1].Selected = true;
				}
			}
		}

		private void OnLabelEdited(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			this.AutoSizeFieldNames();
		}

		private void OnUseCurrent(object sender, System.EventArgs e)
		{
			if (this.pBOMFrame != null)
			{
				OmniBOMView pBomView = this.pBOMFrame.GetActiveBOM(false);
				if (pBomView != null)
				{
					ArrayList cols = pBomView.GetColumnNames();
					// The list is replaced wholesale with no duplicate check; SaveSettings drops
					// duplicates when saving.
					this.lvCustColumns.Items.Clear();
					foreach (string strColName in cols)
					{
						this.lvCustColumns.Items.Add(strColName);
					}
					this.AutoSizeFieldNames();
				}
			}
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rb0 = new System.Windows.Forms.RadioButton();
			this.rb1 = new System.Windows.Forms.RadioButton();
			this.gbx1 = new System.Windows.Forms.GroupBox();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.tbxColCounter = new System.Windows.Forms.NumericUpDown();
			this.lvCustColumns = new System.Windows.Forms.ListView();
			this.lblStat1 = new System.Windows.Forms.Label();
			this.tbxSheetName = new System.Windows.Forms.TextBox();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.tbxRowCounter = new System.Windows.Forms.NumericUpDown();
			this.btnUseCurrent = new System.Windows.Forms.Button();
			this.gbx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbxColCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxRowCounter)).BeginInit();
			this.SuspendLayout();
			// 
			// rb0
			// 
			this.rb0.AutoSize = true;
			this.rb0.Location = new System.Drawing.Point(12, 19);
			this.rb0.Name = "rb0";
			this.rb0.Size = new System.Drawing.Size(211, 17);
			this.rb0.TabIndex = 0;
			this.rb0.TabStop = true;
			this.rb0.Text = "Use generic field names      Field count:";
			this.rb0.UseVisualStyleBackColor = true;
			this.rb0.CheckedChanged += new System.EventHandler(this.OnColumnModeChanged);
			// 
			// rb1
			// 
			this.rb1.AutoSize = true;
			this.rb1.Location = new System.Drawing.Point(12, 42);
			this.rb1.Name = "rb1";
			this.rb1.Size = new System.Drawing.Size(163, 17);
			this.rb1.TabIndex = 1;
			this.rb1.TabStop = true;
			this.rb1.Text = "Use specified column names:";
			this.rb1.UseVisualStyleBackColor = true;
			this.rb1.CheckedChanged += new System.EventHandler(this.OnColumnModeChanged);
			// 
			// gbx1
			// 
			this.gbx1.Controls.Add(this.btnUseCurrent);
			this.gbx1.Controls.Add(this.btnDown);
			this.gbx1.Controls.Add(this.btnUp);
			this.gbx1.Controls.Add(this.btnRemove);
			this.gbx1.Controls.Add(this.btnAdd);
			this.gbx1.Controls.Add(this.tbxColCounter);
			this.gbx1.Controls.Add(this.rb0);
			this.gbx1.Controls.Add(this.rb1);
			this.gbx1.Controls.Add(this.lvCustColumns);
			this.gbx1.Location = new System.Drawing.Point(0, 56);
			this.gbx1.Name = "gbx1";
			this.gbx1.Size = new System.Drawing.Size(345, 192);
			this.gbx1.TabIndex = 4;
			this.gbx1.TabStop = false;
			this.gbx1.Text = "Default Columns";
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(264, 137);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(75, 23);
			this.btnDown.TabIndex = 7;
			this.btnDown.Text = "Move Down";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.OnMoveDown);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(264, 113);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(75, 23);
			this.btnUp.TabIndex = 6;
			this.btnUp.Text = "Move Up";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.OnMoveUp);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(264, 89);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 5;
			this.btnRemove.Text = "Remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.OnRemove);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(264, 65);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.OnAdd);
			// 
			// tbxColCounter
			// 
			this.tbxColCounter.Location = new System.Drawing.Point(229, 19);
			this.tbxColCounter.Name = "tbxColCounter";
			this.tbxColCounter.Size = new System.Drawing.Size(50, 20);
			this.tbxColCounter.TabIndex = 2;
			// 
			// lvCustColumns
			// 
			this.lvCustColumns.FullRowSelect = true;
			this.lvCustColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvCustColumns.HideSelection = false;
			this.lvCustColumns.LabelEdit = true;
			this.lvCustColumns.Location = new System.Drawing.Point(28, 65);
			this.lvCustColumns.Name = "lvCustColumns";
			this.lvCustColumns.Size = new System.Drawing.Size(230, 121);
			this.lvCustColumns.TabIndex = 3;
			this.lvCustColumns.UseCompatibleStateImageBehavior = false;
			this.lvCustColumns.View = System.Windows.Forms.View.Details;
			this.lvCustColumns.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.OnLabelEdited);
			// 
			// lblStat1
			// 
			this.lblStat1.AutoSize = true;
			this.lblStat1.Location = new System.Drawing.Point(3, 7);
			this.lblStat1.Name = "lblStat1";
			this.lblStat1.Size = new System.Drawing.Size(102, 13);
			this.lblStat1.TabIndex = 0;
			this.lblStat1.Text = "Default sheet name:";
			// 
			// tbxSheetName
			// 
			this.tbxSheetName.Location = new System.Drawing.Point(111, 4);
			this.tbxSheetName.Name = "tbxSheetName";
			this.tbxSheetName.Size = new System.Drawing.Size(222, 20);
			this.tbxSheetName.TabIndex = 1;
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(3, 33);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(94, 13);
			this.lblStat2.TabIndex = 2;
			this.lblStat2.Text = "Default row count:";
			// 
			// tbxRowCounter
			// 
			this.tbxRowCounter.Location = new System.Drawing.Point(111, 30);
			this.tbxRowCounter.Name = "tbxRowCounter";
			this.tbxRowCounter.Size = new System.Drawing.Size(50, 20);
			this.tbxRowCounter.TabIndex = 3;
			// 
			// btnUseCurrent
			// 
			this.btnUseCurrent.Location = new System.Drawing.Point(264, 161);
			this.btnUseCurrent.Name = "btnUseCurrent";
			this.btnUseCurrent.Size = new System.Drawing.Size(75, 23);
			this.btnUseCurrent.TabIndex = 7;
			this.btnUseCurrent.Text = "Use Current";
			this.btnUseCurrent.UseVisualStyleBackColor = true;
			this.btnUseCurrent.Click += new System.EventHandler(this.OnUseCurrent);
			// 
			// PrefsStartup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbxRowCounter);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.tbxSheetName);
			this.Controls.Add(this.lblStat1);
			this.Controls.Add(this.gbx1);
			this.Name = "PrefsStartup";
			this.Size = new System.Drawing.Size(348, 251);
			this.Load += new System.EventHandler(this.PrefsStartup_Load);
			this.gbx1.ResumeLayout(false);
			this.gbx1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbxColCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxRowCounter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
