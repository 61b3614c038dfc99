using System.Configuration;

namespace VisitorManagementSystem
{
    /// <summary>
    /// The property names are also the storage keys. Renaming a property orphans values that users
    /// have already saved under the old name.
    /// </summary>
    public sealed class RegModSettings : ApplicationSettingsBase
    {

        /// <summary>
        /// Access DB name
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("ralnono.mdb")]
        public string dbName
        {
            get
            {
                // The indexer key must match the property name exactly, or ApplicationSettingsBase
                // throws SettingsPropertyNotFoundException.
                return ((string)(this["dbName"]));
            }
            set
            {
                this["dbName"] = value;
            }
        }

        /// <summary>
        /// Access DB table name
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Participants")]
        public string dbTableName
        {
            get
            {
                return ((string)(this["dbTableName"]));
            }
            set
            {
                this["dbTableName"] = value;
            }
        }

        /// <summary>
        /// Database username
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("root")]
        public string dbUserName
        {
            get { return ((string)(this["dbUserName"])); }
            set { this["dbUserName"] = value; }
        }

        /// <summary>
        /// Database password
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("DB_PASSWORD_PLACEHOLDER")]
        public string dbPassword
        {
            get { return (string)(this["dbPassword"]); }
            set { this["dbPassword"] = value; }
        }


        /// <summary>
        /// Image Filename of the top Logo
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("RegMod_Toplogo.jpg")]
        public string TopLogo
        {
            get
            {
                return ((string)(this["TopLogo"]));
            }
            set
            {
                this["TopLogo"] = value;
            }
        }

        /// <summary>
        /// The href link of the top logo
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("http://www.vendor.example/")]
        public string LogoLink
        {
            get
            {
                return ((string)(this["LogoLink"]));
            }
            set
            {
                this["LogoLink"] = value;
            }
        }

        /// <summary>
        /// The window title
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Visitor Management System - Registration Module")]
        public string WinTitle
        {
            get
            {
                return ((string)(this["WinTitle"]));
            }
            set
            {
                this["WinTitle"] = value;
            }
        }

        /// <summary>
        /// Mono saves a setting that was only read from its default as an empty value, so each one is assigned before it saves.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in this.Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
