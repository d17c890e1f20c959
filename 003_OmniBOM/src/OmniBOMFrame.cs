using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace OmniBOM
{
	/// <summary>
	/// Main window: the MDI container whose children are the BOM views. Its menu strip starts
	/// with File, so that child windows can merge their own File menu into it.
	/// </summary>
	public partial class OmniBOMFrame : Form
	{
		/// <summary>
		/// Files named on the command line. Program.Main fills the list before the message loop
		/// starts, and each one is opened when the frame loads.
		/// </summary>
		public ArrayList alCmdLineArgs = new ArrayList();

		/// <summary>
		/// SQL Server connection string for the Valbeno database, built from the settings.
		/// </summary>
		public string strDBConnectString = "";

		/// <summary>
		/// Holds this part's string helpers (ExpandDelimitedString, StripNonNumericCharacters).
		/// </summary>
		private Prefs.PrefsStartup pStringHelpers;

		public OmniBOMFrame()
		{
			InitializeComponent();
			pStringHelpers = new Prefs.PrefsStartup(this);
			BuildDBConnectString();
		}

		private void OmniBOMFrame_Load(object sender, EventArgs e)
		{
			Login();
			foreach (string strFile in alCmdLineArgs)
				OpenFile(strFile);
		}

		/// <summary>
		/// Builds strDBConnectString from the Valbeno server, database and login settings.
		/// </summary>
		public void BuildDBConnectString()
		{
			strDBConnectString = "Data Source=" + (string)Properties.Settings.Default["ValbenoServer"] +
				";Initial Catalog=" + (string)Properties.Settings.Default["ValbenoDatabase"] +
				";User ID=" + (string)Properties.Settings.Default["LoginUser"] +
				";Password=" + (string)Properties.Settings.Default["LoginPwd"];
		}

		//*****************************************************************
		// Valbeno login
		//*****************************************************************

		/// <summary>
		/// Valbeno ID of the logged-in user (UserProfile.ID); "" until a login succeeds.
		/// </summary>
		public string strUserID = "";

		/// <summary>
		/// Logs in to Valbeno as LoginUser with LoginPwd. With AutoLogin off, the login name and
		/// password are asked for first. An unknown login name is reported and leaves strUserID empty,
		/// as does a server that can't be reached.
		/// </summary>
		public void Login()
		{
			strUserID = "";
			string strLogin = (string)Properties.Settings.Default["LoginUser"];
			string strAutoLogin = ((string)Properties.Settings.Default["AutoLogin"]).ToLower();
			if (strAutoLogin != "1" && strAutoLogin != "true")
			{
				InputFormText dlgLogin = new InputFormText("Valbeno Login", "Login name:", strLogin, false, true);
				if (dlgLogin.ShowDialog(this) != DialogResult.OK)
					return;
				strLogin = dlgLogin.strNewValue;
				InputFormText dlgPassword = new InputFormText("Valbeno Login", "Password for " + strLogin + ":", "", true, false);
				((TextBox)dlgPassword.Controls["tbxValue"]).PasswordChar = '*';
				if (dlgPassword.ShowDialog(this) != DialogResult.OK)
					return;
				SqlConnectionStringBuilder pBuilder = new SqlConnectionStringBuilder(strDBConnectString);
				pBuilder.UserID = strLogin;
				pBuilder.Password = dlgPassword.strNewValue;
				strDBConnectString = pBuilder.ConnectionString;
			}

			try
			{
				strUserID = GetUserID(strLogin);
				if (strUserID.Length < 1)
					MessageBox.Show("User " + strLogin + " is not known to Valbeno.", "OmniBOM");
			}
			catch (Exception)
			{
				// Without a Valbeno server OmniBOM still works on files; the Valbeno jobs report
				// the connection error when they are used.
			}
		}

		/// <summary>
		/// The UserProfile ID of the login name, or "" when there is no such user.
		/// </summary>
		public string GetUserID(string strLoginName)
		{
			string strID = "";
			using (SqlConnection pCon = new SqlConnection(strDBConnectString))
			{
				pCon.Open();
				SqlCommand pCmd = new SqlCommand("SELECT ID FROM UserProfile WHERE LoginName=@Login", pCon);
				pCmd.Parameters.AddWithValue("@Login", strLoginName);
				object oID = pCmd.ExecuteScalar();
				if (oID != null && oID != DBNull.Value)
					strID = oID.ToString();
				pCon.Close();
			}
			return strID;
		}

		//*****************************************************************
		// BOM windows
		//*****************************************************************

		/// <summary>
		/// Opens a blank BOM, laid out by the DefaultSheet settings.
		/// </summary>
		public OmniBOMView NewBOM()
		{
			OmniBOMView pView = NewHiddenBOM();
			pView.LoadDefaultSheet();
			pView.Show();
			return pView;
		}

		/// <summary>
		/// Creates a BOM view that is not shown. Its MdiParent is this frame, so code that looks
		/// for the frame through the view works on it as well.
		/// </summary>
		public OmniBOMView NewHiddenBOM()
		{
			OmniBOMView pView = new OmniBOMView();
			pView.MdiParent = this;
			return pView;
		}

		/// <summary>
		/// The active BOM window, or null. With bCreateNew a blank BOM is opened when none is active.
		/// </summary>
		public OmniBOMView GetActiveBOM(bool bCreateNew)
		{
			OmniBOMView pView = this.ActiveMdiChild as OmniBOMView;
			if (pView == null && bCreateNew)
				pView = NewBOM();
			return pView;
		}

		/// <summary>
		/// Lets the user pick files and opens each one. bUseActiveBOM is for loading into the
		/// active BOM; files opened here always get a window of their own.
		/// </summary>
		public void ShowFileOpen(bool bUseActiveBOM)
		{
			string strExtList = "OmniBOM Files (*.obx)|*.obx|";
			strExtList = strExtList + "Microsoft Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx|";
			strExtList = strExtList + "Valbeno XML Files (*.oxf;*.xml)|*.oxf;*.xml|";
			strExtList = strExtList + "Comma-Separated Value (*.csv)|*.csv|";
			strExtList = strExtList + "Microsoft Access Databases (*.mdb;*.accdb)|*.mdb;*.accdb|";
			strExtList = strExtList + "OmniBOM Compare Files (*.obcx)|*.obcx|";
			strExtList = strExtList + "All Files (*.*)|*.*";

			OpenFileDialog dlgOpen = new OpenFileDialog();
			dlgOpen.Filter = strExtList;
			dlgOpen.Multiselect = true;
			if (dlgOpen.ShowDialog(this) == DialogResult.OK)
			{
				foreach (string strFile in dlgOpen.FileNames)
					OpenFile(strFile);
			}
		}

		/// <summary>
		/// Opens one file in a new BOM window through the import wizard. Back on the wizard's
		/// first page returns to the file selection. A compare file (.obcx) opens in a compare window.
		/// </summary>
		public OmniBOMView OpenFile(string strFileName)
		{
			if (System.IO.Path.GetExtension(strFileName).ToLower() == ".obcx")
			{
				ShowCompare(strFileName);
				return null;
			}
			OmniBOMView pView = NewHiddenBOM();
			pView.LoadSheet(new DataTable(System.IO.Path.GetFileNameWithoutExtension(strFileName)), "");
			ImporterForm pImporter = new ImporterForm(pView, strFileName);
			if (pImporter.ShowDialog(this) != DialogResult.OK)
			{
				pView.Close();
				if (pImporter.bWasBackedCancel)
					ShowFileOpen(false);
				return null;
			}
			// A BOM file stays the view's file; a sheet imported from any other format is saved
			// under a name of its own.
			if (pImporter.nFormat == 0)
			{
				pView.strFileName = strFileName;
				pView.bEdited = false;
			}
			pView.Show();
			return pView;
		}

		/// <summary>
		/// Opens a BOM from the Valbeno database in a new window.
		/// </summary>
		public void OnOpenValbenoBOM_Menu(object sender, EventArgs e)
		{
			OmniBOMView pView = NewHiddenBOM();
			OpenValbenoBOM dlgOpen = new OpenValbenoBOM(pView, 0);
			if (dlgOpen.ShowDialog(this) == DialogResult.OK)
			{
				pView.GetValbenoItemBOM(dlgOpen.strPartNumber, dlgOpen.strRev, false);
				pView.Show();
			}
			else
			{
				pView.bEdited = false;
				pView.Close();
			}
		}

		public void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		//*****************************************************************
		// Menu handlers
		//*****************************************************************

		private void OnNewBOM_Menu(object sender, EventArgs e)
		{
			NewBOM();
		}

		private void OnOpenFile_Menu(object sender, EventArgs e)
		{
			ShowFileOpen(false);
		}

		private void OnSave_Menu(object sender, EventArgs e)
		{
			OmniBOMView pView = GetActiveBOM(false);
			if (pView != null)
				pView.Save();
		}

		private void OnSaveAs_Menu(object sender, EventArgs e)
		{
			OmniBOMView pView = GetActiveBOM(false);
			if (pView != null)
				pView.SaveAs();
		}

		private void OnCompareBOMs_Menu(object sender, EventArgs e)
		{
			ShowCompare("");
		}

		/// <summary>
		/// Opens a BOM compare window. It shows the compare saved in an .obcx file, or with no file
		/// starts with the compare wizard.
		/// </summary>
		public void ShowCompare(string strOBCXFile)
		{
			BOMCompare frmCompare = new BOMCompare(this, strOBCXFile);
			frmCompare.MdiParent = this;
			frmCompare.Show();
		}

		private void OnOptions_Menu(object sender, EventArgs e)
		{
			Prefs.Preferences pDlg = new Prefs.Preferences(this);
			if (pDlg.ShowDialog(this) == DialogResult.OK)
				BuildDBConnectString();
		}

		private void OnScripting_Menu(object sender, EventArgs e)
		{
			Scripting.ScriptingDlg pDlg = new Scripting.ScriptingDlg(this);
			pDlg.ShowDialog(this);
		}

		//*****************************************************************
		// Helpers
		//*****************************************************************

		/// <summary>
		/// Opens a file or URL with the program the system has for it.
		/// </summary>
		public void LaunchFile(string strFileName)
		{
			try
			{
				try
				{
					System.Diagnostics.Process.Start(strFileName);
				}
				catch (System.ComponentModel.Win32Exception)
				{
					// Mono's shell execute hands no document or URL to the desktop; its opener does.
					System.Diagnostics.Process.Start("xdg-open", "\"" + strFileName + "\"");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n" + strFileName, "OmniBOM");
			}
		}

		/// <summary>
		/// Hands a script file to the system, which runs it with the program set for its type.
		/// </summary>
		public void RunScriptFile(string strScriptFile)
		{
			LaunchFile(strScriptFile);
		}

		public ArrayList ExpandDelimitedString(string InputString, string Delimiter, bool bIncludeBlank)
		{
			return pStringHelpers.ExpandDelimitedString(InputString, Delimiter, bIncludeBlank);
		}

		public string StripNonNumericCharacters(string strData)
		{
			return pStringHelpers.StripNonNumericCharacters(strData);
		}

		/// <summary>
		/// Case-insensitive index of strValue in the list, or -1.
		/// </summary>
		public int FindInStringArrayList(string strValue, ref ArrayList alData)
		{
			return new ValbenoXMLFileReader("").FindInStringArrayList(strValue, ref alData);
		}

		/// <summary>
		/// Case-insensitive index of strText among the combo box items, or -1.
		/// </summary>
		public int FindComboBoxItem(ref ComboBox cbx, string strText)
		{
			strText = strText.ToLower();
			for (int i = 0; i < cbx.Items.Count; i++)
			{
				if (cbx.Items[i].ToString().ToLower() == strText)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Index of the first row whose strColumn value equals strValue, ignoring case, or -1.
		/// </summary>
		public int FindDataTableRow(DataTable dt, string strColumn, string strValue)
		{
			strValue = strValue.ToLower();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				if (dt.Rows[i][strColumn].ToString().ToLower() == strValue)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Escapes text for an XML element or a quoted attribute.
		/// </summary>
		public string PrepareXMLString(string strText)
		{
			return System.Security.SecurityElement.Escape(strText);
		}

		/// <summary>
		/// Escapes text for HTML.
		/// </summary>
		public string PrepareHTMLString(string strText)
		{
			return PrepareHTMLString(strText, false, false);
		}

		/// <summary>
		/// Escapes text for HTML; optionally spaces become non-breaking and line breaks become
		/// &lt;br/&gt;.
		/// </summary>
		public string PrepareHTMLString(string strText, bool bConvertSpaces, bool bConvertLineBreaks)
		{
			string strOut = System.Net.WebUtility.HtmlEncode(strText);
			if (bConvertSpaces)
				strOut = strOut.Replace(" ", "&nbsp;");
			if (bConvertLineBreaks)
				strOut = strOut.Replace("\r\n", "\n").Replace("\n", "<br/>");
			return strOut;
		}
	}
}
