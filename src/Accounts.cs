/*
 * Holds the softphone's account (server host, extension user name, display name, id, password) and
 * three boolean call options as user-scoped application settings. All of them are reached through
 * the single instance Default. PhoneConfig reads the host, user, password and display name from it
 * on each access.
 */
using System.Configuration;

namespace VALSATEC
{
    /// <summary>
    /// 账号与常规选项，保存在用户配置中
    /// </summary>
    internal sealed class Accounts : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a wrapper that serializes its setting reads and writes, so Default
        /// can be shared across threads.
        /// </summary>
        private static Accounts defaultInstance = (Accounts)Synchronized(new Accounts());

        public static Accounts Default { get { return defaultInstance; } }

        [UserScopedSetting, DefaultSettingValue("localhost")]
        public string HostName { get { return (string)this["HostName"]; } set { this["HostName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string UserName { get { return (string)this["UserName"]; } set { this["UserName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string DisplayName { get { return (string)this["DisplayName"]; } set { this["DisplayName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Id { get { return (string)this["Id"]; } set { this["Id"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }

        /// <summary>
        /// When no saved value exists, the settings provider converts the string "False" to bool.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AntAutoAnwser { get { return (bool)this["AntAutoAnwser"]; } set { this["AntAutoAnwser"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AntSetMute { get { return (bool)this["AntSetMute"]; } set { this["AntSetMute"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AntSetRecord { get { return (bool)this["AntSetRecord"]; } set { this["AntSetRecord"] = value; } }
    }
}
