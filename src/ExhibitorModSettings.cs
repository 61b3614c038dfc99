using System.Configuration;

namespace VisitorManagementSystem
{
    /// <summary>
    /// This class has the same property names as RegModSettings, but each settings class keeps its
    /// own stored values, so the two modules never share them.
    /// </summary>
    public sealed class ExhibitorModSettings : ApplicationSettingsBase
    {

        /// <summary>
        /// DB file name
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("ralnono.xls")]
        public string dbName
        {
            get
            {
                return ((string)(this["dbName"]));
            }
            set
            {
                this["dbName"] = value;
            }
        }
        /// <summary>
        /// DB table name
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
        [UserScopedSetting, DefaultSettingValue("")]
        public string dbUserName
        {
            get { return ((string)(this["dbUserName"])); }
            set { this["dbUserName"] = value; }
        }

        /// <summary>
        /// Database password
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string dbPassword
        {
            // The cast returns null if a stored value is null. An empty string is not treated as
            // null here.
            get { return (string)(this["dbPassword"]); }
            set { this["dbPassword"] = value; }
        }


        /// <summary>
        /// Image Filename of the top Logo
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("ExMod_Toplogo.jpg")]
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
        [UserScopedSetting, DefaultSettingValue("Visitor Management System - Exhibitor Module")]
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
