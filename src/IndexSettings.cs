using System.Configuration;

namespace VisitorManagementSystem
{
    /// <summary>
    /// User-scoped settings are stored per Windows user. Changes made through the setters only
    /// persist after Save() is called on the instance.
    /// </summary>
    public sealed class IndexSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Indicates whether user remember his answer for msgbox
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("false")]
        public bool rememberMyAnswer 
        {
            get
            {
                return ((bool)(this["rememberMyAnswer"]));
            }
            set
            {
                this["rememberMyAnswer"] = value;
            }
        }

        /// <summary>
        /// Indicates which form to show after index
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public VisitorManagementSystem.MyAppSettings.MyModule frmToShow
        {
            get
            {
                // The string default "1" is converted to the enum value numbered 1. Renumbering
                // MyModule changes which module opens by default.
                return ((VisitorManagementSystem.MyAppSettings.MyModule)(this["frmToShow"]));
            }
            set
            {
                this["frmToShow"] = value;
            }
        }
    }
}
