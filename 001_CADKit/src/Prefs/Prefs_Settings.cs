/*
 * Shows application settings in a property grid through a CADKitSettings object that is filled
 * from Settings.Default when the control loads. SaveSettings writes the edited values back as
 * strings, with flags stored as "1" or "0" and the default form stored as a numeric code, then
 * saves. If the web address changed, it also rewrites the client endpoint address in the
 * executable's config file, which takes effect only after a restart.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using CADKit.Properties;

namespace CADKit.Prefs
{
	public partial class Prefs_Settings : UserControl
	{
		/// <summary>
		/// The grid selects Server first; the categories and descriptions on each property set how
		/// the grid groups and explains it.
		/// </summary>
		[DefaultProperty("Server")]
		public class CADKitSettings
		{
			private string strValbenoServer = "";
			private string strValbenoDatabase = "";
			private string strValbenoURL = "";

			private string strLoginName = "";
			private string strLoginPassword = "";

			private string strDefaultForm = "";

			private bool bAutoLogin = false;
			private bool bMaximizeForm = false;
			private bool bBOMAsMDI = false;

			/// <summary>
			/// The DefaultValue attributes below only affect the grid's reset and bold display; the
			/// backing fields themselves start empty or false.
			/// </summary>
			public CADKitSettings()
			{
			}

			[Category("Valbeno Database/Services"),
			Description("Name or IP address of database server")]
			public string Server
			{
				get { return strValbenoServer; }
				set { strValbenoServer = value; }
			}

			[Category("Valbeno Database/Services"),
			Description("Name of the Valbeno Database"),
			DefaultValue("Valbeno")]
			public string Database
			{
				get { return strValbenoDatabase; }
				set
				{
					strValbenoDatabase = value;
				}
			}

			[Category("Valbeno Database/Services"),
			Description("URL of Valbeno virtual directory (e.g.: http://valbeno_server/Valbeno)")]
			public string URL
			{
				get { return strValbenoURL; }
				set
				{
					strValbenoURL = value;
				}
			}

			[Category("Login"),
			Description("User login name")]
			public string UserName
			{
				get { return strLoginName; }
				set
				{
					strLoginName = value;
				}
			}

			/// <summary>
			/// PasswordPropertyText masks the value in the grid.
			/// </summary>
			[Category("Login"),
			Description("User password")]
			[PasswordPropertyText(true)]
			public string Password
			{
				get { return strLoginPassword; }
				set
				{
					strLoginPassword = value;
				}
			}

			[Category("Login"),
			Description("Specify if the application should attempt to automatically log in when launched"),
			DefaultValue(false)]
			public bool AutoLogin
			{
				get { return bAutoLogin; }
				set { bAutoLogin = value; }
			}

			/// <summary>
			/// The converter gives the grid a drop-down of four names but also accepts free text,
			/// because GetStandardValuesExclusive returns false.
			/// </summary>
			[Category("Default"),
			Description("Specify the default form/adapter that is invoked when the application is launched"),
			TypeConverter(typeof(DefaultFormConverter)),
			DefaultValue("Home Page")]
			public string DefaultForm
			{
				get { return strDefaultForm; }
				set
				{
					strDefaultForm = value;
				}
			}

			[Category("Default"),
			Description("Specify if the default form should be maximized when the application is launched"),
			DefaultValue(true)]
			public bool MaximizeForm
			{
				get { return bMaximizeForm; }
				set { bMaximizeForm = value; }
			}

			[Category("Default"),
			Description("Specify if the BOM window will appear withing the CADKit frame or as a separate window"),
			DefaultValue(false)]
			public bool DockBOMInMainFrame
			{
				get { return bBOMAsMDI; }
				set { bBOMAsMDI = value; }
			}
		}

		/// <summary>
		/// The object the grid edits directly; SaveSettings reads the user's changes from it.
		/// </summary>
		public CADKitSettings appSettings = new CADKitSettings();
		/// <summary>
		/// Holds the address loaded on open, so SaveSettings can tell whether the endpoint needs
		/// rewriting.
		/// </summary>
		public string strPrevWebService = "";

		#region Class methods

		#region Initialize
		
		public Prefs_Settings()
		{
			InitializeComponent();
		}

		#endregion
		
		private void OnSettings_Load(object sender, EventArgs e)
		{			
			strPrevWebService = (string)Settings.Default["ValbenoServerURL"];

			//Database and services
			appSettings.Server = (string)Settings.Default["ValbenoServer"];
			appSettings.Database = (string)Settings.Default["ValbenoDatabase"];
			appSettings.URL = strPrevWebService;

			//Login
			appSettings.UserName = (string)Settings.Default["LoginUser"];
			appSettings.Password = (string)Settings.Default["LoginPwd"];

			//Auto set to true to apply automatically invokes auto login
			appSettings.AutoLogin = false;
			string strValue = (string)Settings.Default["AutoLogin"];
			if (strValue != null)
			{
				if (strValue.ToLower() == "1" || strValue.ToLower() == "true")
					appSettings.AutoLogin = true;
			}

			appSettings.MaximizeForm = false;
			strValue = (string)Settings.Default["MaximizeForms"];
			if (strValue != null)
			{
				if (strValue.ToLower() == "1" || strValue.ToLower() == "true")
					appSettings.MaximizeForm = true;
			}

			//Default
			strValue = (string)Settings.Default["DefaultAdapter"];
			strValue = strValue.ToLower();
			// Maps a stored code or alias to a converter entry. For example, stored "2" selects
			// the third entry, and an unknown value selects "Home Page".
			if (strValue == "1" || strValue == "pads" || strValue == "pads logic" || strValue == "pads logic adapter" || strValue == "pads adapter")
				appSettings.DefaultForm = "PADS Logic Adapter";
			else
			{
				if (strValue == "2" || strValue == "solidworks" || strValue == "solidworks adapter")
					appSettings.DefaultForm = "SolidWorks Adapter";
				else
				{
					if (strValue == "3" || strValue == "solid edge" || strValue == "solid edge adapter")
						appSettings.DefaultForm = "Solid Edge Adapter";
					else
						appSettings.DefaultForm = "Home Page";
				}
			}

			appSettings.DockBOMInMainFrame = false;
			strValue = (string)Settings.Default["BOMAsMDIForm"];
			if (strValue != null)
			{
				if (strValue.ToLower() == "1" || strValue.ToLower() == "true")
					appSettings.DockBOMInMainFrame = true;
			}

			pGridSettings.SelectedObject = appSettings;
		}

		public void SaveSettings()
		{
			Settings.Default["ValbenoServer"] = appSettings.Server.Trim();
			Settings.Default["ValbenoDatabase"] = appSettings.Database.Trim();
			string strNewWebServiceURL = appSettings.URL.Trim();
			Settings.Default["ValbenoServerURL"] = strNewWebServiceURL;

			Settings.Default["LoginUser"] = appSettings.UserName.Trim();

			//Password and auto login
			string strValue = "";
			// The password is stored only when auto login is on; otherwise an empty string
			// replaces it.
			string strAutoLogin = "0";
			if (appSettings.AutoLogin)
			{
				strValue = appSettings.Password;
				strAutoLogin = "1";
			}

			Settings.Default["LoginPwd"] = strValue;
			Settings.Default["AutoLogin"] = strAutoLogin;

			//Default
			strAutoLogin = "0";
			// Reuses strAutoLogin for the adapter code. The lower-cased display names match the
			// aliases, giving "1" to "3"; "Home Page" or any free text gives "0".
			strValue = appSettings.DefaultForm.ToLower();
			if (strValue == "1" || strValue == "pads" || strValue == "pads logic" || strValue == "pads logic adapter" || strValue == "pads adapter")
				strAutoLogin = "1";
			else
			{
				if (strValue == "2" || strValue == "solidworks" || strValue == "solidworks adapter")
					strAutoLogin = "2";
				else
				{
					if (strValue == "3" || strValue == "solid edge" || strValue == "solid edge adapter")
						strAutoLogin = "3";
				}
			}

			Settings.Default["DefaultAdapter"] = strAutoLogin;

			//Maximize form, BOM as MDI
			if (appSettings.MaximizeForm)
				Settings.Default["MaximizeForms"] = "1";
			else
				Settings.Default["MaximizeForms"] = "0";

			if (appSettings.DockBOMInMainFrame)
				Settings.Default["BOMAsMDIForm"] = "1";
			else
				Settings.Default["BOMAsMDIForm"] = "0";

			// Persists all keys at once, after every value has been assigned.
			Settings.Default.Save();

			//Update web services url
			if (strNewWebServiceURL.Length>0 && strNewWebServiceURL.ToLower() != strPrevWebService.ToLower())
			{
				if (strNewWebServiceURL[strNewWebServiceURL.Length - 1] != '/')
					strNewWebServiceURL += "/";
				
				strNewWebServiceURL += "WebServices/SystemServices.asmx";
				UpdateWebServicesEndpoint(strNewWebServiceURL);
			}
		}

		/// <summary>
		/// Edits the executable's .config file. Only the first client endpoint found gets the new
		/// address, and a missing file, missing attribute or failed save ends in the catch block,
		/// which shows the exception message.
		/// </summary>
		private void UpdateWebServicesEndpoint(string strNewURL)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver, the loader fetches no external resources referenced by the
				// document.
				xmlDoc.XmlResolver = null;
				String strPath = Application.ExecutablePath + ".config";

				xmlDoc.Load(strPath);

				string strXPath = "/configuration/system.serviceModel/client/endpoint";

				// Get the client endpoint element
				XmlNode xmlService = xmlDoc.SelectSingleNode(strXPath);

				if (xmlService != null)
				{
					// Set the endpoint address
					xmlService.Attributes["address"].Value = strNewURL;

					//Save config file
					xmlDoc.Save(strPath);

					MessageBox.Show("Note: Changing Valbeno web server address will not take effect on web service calls until you restart the application.\r\nYou should close CADKit and invoke again.", "CADKit");
				}
			}
			catch (Exception excp)
			{
				MessageBox.Show(excp.Message, "CADKit");
			}
		}

		#endregion
	}
}
