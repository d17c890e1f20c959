/*
 * Asks which columns hold the level and the part number, which column gets the parent part number,
 * and the top-level part number. The constructor fills all three drop-downs from one column list;
 * on OK the trimmed choices stay in the public fields for the caller.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace OmniBOM.CommonDlgs
{
	public partial class CreateParentColumn : System.Windows.Forms.Form
	{
		public string strLevelCol = "";
		public string strPNCol = "";
		public string strParentPNCol = "";
		public string strTopLevelPN = "";
		public CreateParentColumn(ArrayList alColumns, string strTopLevelPN)
		{
			
			InitializeComponent();
			foreach(string s in alColumns)
			{
				dlLevelColumn.Items.Add(s);
				dlPartNumberCol.Items.Add(s);
				dlParentCol.Items.Add(s);
			}
			this.tbxTopLevelPN.Text 	= strTopLevelPN;
		}
		
		void bntOK_Click(object sender, EventArgs e)
		{
			string strMessage			= "";
			strLevelCol					= "";
			strPNCol					= "";
			// The parent drop-down allows free typing, so typed text counts and may name a new
			// column.
			strParentPNCol				= this.dlParentCol.Text.Trim();
			strTopLevelPN				= this.tbxTopLevelPN.Text.Trim();
			
			if(this.dlLevelColumn.SelectedIndex > -1)
				strLevelCol				= this.dlLevelColumn.Items[this.dlLevelColumn.SelectedIndex].ToString();
			if(this.dlPartNumberCol.SelectedIndex > -1)
				strPNCol				= this.dlPartNumberCol.Items[this.dlPartNumberCol.SelectedIndex].ToString();
			
			// Only the first missing choice is reported and the dialog stays open; an empty
			// top-level part number is allowed.
			if(strLevelCol.Length < 1)
				strMessage 				= "Level column not specified.";
			else
			if(strPNCol.Length < 1)
				strMessage 				= "Part Number column not specified.";
			else
			if(strParentPNCol.Length < 1)
				strMessage 				= "Parent Part Number column not specified.";
			
			if(strMessage.Length > 0)
			{
				MessageBox.Show(strMessage, "OmniBOM");
				return;
			}
			
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		
		void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult			= DialogResult.Cancel;
			this.Close();
		}
	}
}
