/*
 * Gives the SIP stack the account from Accounts.Default on every read, so saved changes apply at
 * the next read; DNDFlag lives only in memory and starts false.
 */
using Sipek.Common;

namespace VALSATEC
{
    /// <summary>
    /// SIP协议栈的配置：账号每次从 Accounts.Default 读取，免打扰标识只在内存中
    /// </summary>
    internal class PhoneConfig : IConfiguratorInterface
    {
        public bool DNDFlag { get; set; }
        public string HostName { get { return Accounts.Default.HostName; } }
        public string UserName { get { return Accounts.Default.UserName; } }
        public string Password { get { return Accounts.Default.Password; } }
        public string DisplayName { get { return Accounts.Default.DisplayName; } }
    }
}
