namespace Portable_Sat_Rotor.Properties {
    
    // Mono's settings provider writes an empty value on Save for every setting that is still at its default;
    // giving each setting its own value before the save makes it write them all.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty p in this.Properties) {
                this[p.Name] = this[p.Name];
            }
        }
    }
}
