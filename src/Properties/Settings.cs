namespace Portable_Sat_Rotor.Properties {
    
    // Mono's settings provider writes an empty value on Save for every setting that is still at its default;
    // giving each setting its own value before the save makes it write them all.
    // Its Save also reads and writes the configuration files without the lock that Synchronized settings promise,
    // and the rotor reader thread saves with every line: here each access takes that lock, and a Save that has
    // nothing new to write leaves the files alone.
    internal sealed partial class Settings {
        
        private bool changed = true;
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty p in this.Properties) {
                this[p.Name] = this[p.Name];
            }
        }
        
        public override object this[string propertyName] {
            get {
                lock (this) {
                    return base[propertyName];
                }
            }
            set {
                lock (this) {
                    changed |= !object.Equals(base[propertyName], value);
                    base[propertyName] = value;
                }
            }
        }
        
        public override void Save() {
            lock (this) {
                if (changed) {
                    base.Save();
                }
                changed = false;
            }
        }
    }
}
