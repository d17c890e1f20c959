namespace CADKit.Properties
{
	public sealed partial class Settings
	{
		public Settings()
		{
			this.SettingsSaving += new System.Configuration.SettingsSavingEventHandler(this.SettingsSavingEventHandler);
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
