// Stand-in for the Sipek SDK's common types (the SDK wraps native pjsip, which has no build here).
// Only what the softphone calls; see stubs/Sipek/Sip.cs for the SIP signalling itself.
namespace Sipek.Common
{
    public delegate void DAccountStateChanged(int accountId, int accState);
    public delegate void DCallStateRefresh(int sessionId);
    public delegate void DIncomingCallNotification(int sessionId, string number, string info);

    /// <summary>
    /// The settings the stack reads: the account to register and call with, and the
    /// do-not-disturb flag that turns incoming calls away as busy.
    /// </summary>
    public interface IConfiguratorInterface
    {
        bool DNDFlag { get; set; }
        /// <summary>host or host:port of the SIP server (5060 when no port is given)</summary>
        string HostName { get; }
        string UserName { get; }
        string Password { get; }
        string DisplayName { get; }
    }

    public enum EStateId { NULL, INCOMING, ALERTING, ACTIVE }

    public interface IStateMachine
    {
        EStateId StateId { get; }
        bool Incoming { get; }
        int Session { get; }
    }
}
