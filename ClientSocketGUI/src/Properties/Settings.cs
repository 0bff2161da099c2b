using System.Configuration;

namespace ClientSocketGUI.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes back as empty every user setting not read in this session, so each one is
        /// read and set again before saving.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                {
                    this[property.Name] = this[property.Name];
                }
            }
            base.Save();
        }
    }
}
