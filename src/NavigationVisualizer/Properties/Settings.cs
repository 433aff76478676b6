/*
 * Adds to the Settings class a public constructor that does nothing and two event handlers whose
 * bodies are empty.
 */
namespace NavigationVisualizer.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
