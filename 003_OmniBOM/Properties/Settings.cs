namespace OmniBOM.Properties
{
	public sealed partial class Settings
	{
		public Settings()
		{
			this.SettingsSaving += new System.Configuration.SettingsSavingEventHandler(this.SettingsSavingEventHandler);
		}

		/// <summary>
		/// LoginPwd is kept in the user settings file encrypted for the current user (DPAPI), and
		/// read and set here in plain text; an empty password stays empty.
		/// </summary>
		public override object this[string strName]
		{
			get
			{
				object pValue = base[strName];
				if (strName != "LoginPwd" || ((string)pValue).Length < 1)
					return pValue;
				try
				{
					return System.Text.Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(
						System.Convert.FromBase64String((string)pValue), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
				}
				catch (System.Exception)
				{
					// not written by this indexer (an earlier plain text password): asked for again at login
					return "";
				}
			}
			set
			{
				if (strName == "LoginPwd" && ((string)value).Length > 0)
					value = System.Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(
						System.Text.Encoding.UTF8.GetBytes((string)value), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
				base[strName] = value;
			}
		}

		/// <summary>
		/// Mono's settings provider writes a setting that still holds its default value as empty,
		/// so it would read back as ""; assigning each such value before saving keeps it.
		/// </summary>
		private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
		{
			foreach (System.Configuration.SettingsProperty pProperty in this.Properties)
				this[pProperty.Name] = this[pProperty.Name];
		}
	}
}
