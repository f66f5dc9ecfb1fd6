//------------------------------------------------------------------------------
// Typed access to Properties/Settings.settings (written in the style of the class
// that the settings generator makes).
//------------------------------------------------------------------------------
namespace KCF600.Properties
{
    using System.Configuration;

    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Workspaces_dir
        {
            get => (string)this["Workspaces_dir"];
            set => this["Workspaces_dir"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("\\Default")]
        public string current_workspace
        {
            get => (string)this["current_workspace"];
            set => this["current_workspace"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("English")]
        public string app_language
        {
            get => (string)this["app_language"];
            set => this["app_language"] = value;
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Taldelio")]
        public string clientName => (string)this["clientName"];
    }
}
