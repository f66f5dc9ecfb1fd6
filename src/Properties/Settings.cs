namespace KCF600.Properties
{
    using System.Configuration;

    internal sealed partial class Settings
    {
        public override void Save()
        {
            // Mono writes a user setting that was never assigned as an empty value; assigning each
            // its own value first keeps it.
            foreach (SettingsProperty property in Properties)
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                    this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
