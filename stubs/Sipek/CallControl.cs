// Stand-in for the Sipek SDK's call manager: INVITE dialogs over plain SIP (RFC 3261), with a
// minimal PCMU offer/answer in the SDP so that peers accept the call. No media is sent.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Sipek.Common;
using Sipek.Sip;

namespace Sipek.Common.CallControl
{
    internal class CCall : IStateMachine
    {
        public EStateId StateId { get; set; }
        public bool Incoming { get; set; }
        public int Session { get; set; }
        /// <summary>The INVITE: ours for an outbound call, the caller's for an incoming one.</summary>
        internal SipMessage Invite;
        /// <summary>This end's and the peer's From/To values, with their tags once known.</summary>
        internal string Local, Remote;
        /// <summary>Where in-dialog requests go: the peer's Contact URI.</summary>
        internal string Peer;
        internal int CSeq = 1;
    }

    public class CCallManager
    {
        private static readonly CCallManager instance = new CCallManager();
        public static CCallManager Instance { get { return instance; } }
        public event DCallStateRefresh CallStateRefresh;
        public event DIncomingCallNotification IncomingCallNotification;
        public pjsipStackProxy StackProxy { get; set; }
        public IConfiguratorInterface Config { get; set; }

        private readonly Dictionary<int, CCall> calls = new Dictionary<int, CCall>();
        private int nextSession = 0;

        public void Initialize()
        {
            StackProxy.initialize();
        }

        /// <summary>Forgets every call; nothing is raised for them afterwards.</summary>
        public void Shutdown()
        {
            lock (calls)
                calls.Clear();
        }

        /// <summary>The call with that session id; an ended or unknown one reads NULL.</summary>
        public IStateMachine getCall(int sessionId)
        {
            return Find(sessionId) ?? new CCall { Session = sessionId };
        }

        public IStateMachine createOutboundCall(string number)
        {
            string uri = "sip:" + number + "@" + Config.HostName;
            string local = "\"" + Config.DisplayName + "\" <sip:" + Config.UserName + "@" + Config.HostName + ">;tag=" + SipMessage.NewId();
            SipMessage invite = StackProxy.NewRequest("INVITE", uri, local, "<" + uri + ">", SipMessage.NewId(), 1);
            AddSdp(invite);
            CCall call = NewCall(invite, false, EStateId.ALERTING, local, invite["To"]);
            // The INVITE is sent once. Over UDP, pjsip retransmits an unanswered INVITE on RFC
            // 3261 timers, but this stub does not, so a lost datagram leaves the call in ALERTING.
            StackProxy.Send(invite, StackProxy.Server);
            return call;
        }

        public void onUserAnswer(int sessionId)
        {
            CCall call = Find(sessionId);
            if (call == null || call.StateId != EStateId.INCOMING)
                return;
            SipMessage ok = call.Invite.Reply(200, "OK", Tag(call.Local));
            AddSdp(ok);
            StackProxy.Send(ok, call.Invite.Source);
            SetState(call, EStateId.ACTIVE);
        }

        /// <summary>Ends the call: BYE when it is up, CANCEL while ours rings, 486 while the caller's rings.</summary>
        public void OnUserRelease(int sessionId)
        {
            CCall call = Find(sessionId);
            if (call == null || call.StateId == EStateId.NULL)
                return;
            if (call.StateId == EStateId.ACTIVE)
                StackProxy.Send(InDialog(call, "BYE", ++call.CSeq), SipMessage.Target(call.Peer));
            else if (call.Incoming)
                StackProxy.Send(call.Invite.Reply(486, "Busy Here", Tag(call.Local)), call.Invite.Source);
            else
                SendInInviteTransaction(call, "CANCEL", call.Remote);
            SetState(call, EStateId.NULL);
        }

        /// <summary>Takes each message the stack receives that no waiting request claimed.</summary>
        internal void OnMessage(SipMessage m)
        {
            CCall call;
            lock (calls)
                call = calls.Values.FirstOrDefault(c => c.Invite["Call-ID"] == m["Call-ID"]);
            if (!m.IsRequest)
                OnResponse(call, m);
            else if (m.Method == "INVITE" && call == null)
                OnInvite(m);
            else if (call != null && (m.Method == "BYE" || m.Method == "CANCEL"))
            {
                StackProxy.Send(m.Reply(200, "OK", null), m.Source);
                if (m.Method == "CANCEL" && call.StateId != EStateId.INCOMING)
                    return;
                if (m.Method == "CANCEL")
                    StackProxy.Send(call.Invite.Reply(487, "Request Terminated", Tag(call.Local)), call.Invite.Source);
                SetState(call, EStateId.NULL);
            }
            else if (m.Method != "ACK" && m.Method != "INVITE")
                StackProxy.Send(m.Reply(call == null ? 481 : 501, call == null ? "Call Does Not Exist" : "Not Implemented", null), m.Source);
        }

        private void OnInvite(SipMessage invite)
        {
            if (Config.DNDFlag)
            {
                StackProxy.Send(invite.Reply(486, "Busy Here", SipMessage.NewId()), invite.Source);
                return;
            }
            CCall call = NewCall(invite, true, EStateId.INCOMING, invite["To"] + ";tag=" + SipMessage.NewId(), invite["From"]);
            call.Peer = SipMessage.Uri(invite["Contact"] ?? invite["From"]);
            StackProxy.Send(invite.Reply(180, "Ringing", Tag(call.Local)), invite.Source);
            string name = Regex.Match(call.Remote, "^\\s*\"?([^\"<]*)\"?\\s*<").Groups[1].Value.Trim();
            pjsipStackProxy.Raise(IncomingCallNotification, call.Session, SipMessage.User(call.Remote), name);
        }

        private void OnResponse(CCall call, SipMessage r)
        {
            if (call == null || call.Incoming || r.CSeqMethod != "INVITE" || r.Status == 100)
                return;
            if (r.Status >= 300)
            {
                SendInInviteTransaction(call, "ACK", r["To"]);
                SetState(call, EStateId.NULL);
            }
            else if (r.Status >= 200)
            {
                call.Remote = r["To"];
                call.Peer = SipMessage.Uri(r["Contact"]);
                StackProxy.Send(InDialog(call, "ACK", 1), SipMessage.Target(call.Peer));
                if (call.StateId == EStateId.NULL)
                    StackProxy.Send(InDialog(call, "BYE", ++call.CSeq), SipMessage.Target(call.Peer));
                else
                    SetState(call, EStateId.ACTIVE);
            }
            else if (call.StateId == EStateId.ALERTING)
                SetState(call, EStateId.ALERTING);
        }

        private CCall NewCall(SipMessage invite, bool incoming, EStateId state, string local, string remote)
        {
            lock (calls)
            {
                var call = new CCall { Invite = invite, Incoming = incoming, StateId = state, Local = local, Remote = remote, Session = nextSession++ };
                calls[call.Session] = call;
                return call;
            }
        }

        private CCall Find(int sessionId)
        {
            lock (calls)
            {
                CCall call;
                return calls.TryGetValue(sessionId, out call) ? call : null;
            }
        }

        /// <summary>Sets the state and raises CallStateRefresh, unless the call was forgotten by Shutdown.</summary>
        private void SetState(CCall call, EStateId state)
        {
            call.StateId = state;
            if (Find(call.Session) == call)
                pjsipStackProxy.Raise(CallStateRefresh, call.Session);
        }

        private SipMessage InDialog(CCall call, string method, int cseq)
        {
            return StackProxy.NewRequest(method, call.Peer, call.Local, call.Remote, call.Invite["Call-ID"], cseq);
        }

        /// <summary>CANCEL, or the ACK of a failure: requests of our INVITE's own transaction, so its URI, Via and CSeq number.</summary>
        private void SendInInviteTransaction(CCall call, string method, string to)
        {
            SipMessage m = StackProxy.NewRequest(method, call.Invite.StartLine.Split(' ')[1], call.Local, to, call.Invite["Call-ID"], call.CSeq);
            m["Via"] = call.Invite["Via"];
            StackProxy.Send(m, StackProxy.Server);
        }

        private static string Tag(string nameAddr)
        {
            return Regex.Match(nameAddr, ";tag=([^;]+)").Groups[1].Value;
        }

        private void AddSdp(SipMessage m)
        {
            string ip = StackProxy.Local.Address.ToString();
            m["Contact"] = StackProxy.Contact;
            m["Content-Type"] = "application/sdp";
            // The SDP offers PCMU on port 4000, but this stub opens no RTP socket and sends or
            // plays no audio. The Sipek SDK, by contrast, streams the call's sound through pjsip's
            // media layer.
            m.Body = "v=0\r\no=- 1 1 IN IP4 " + ip + "\r\ns=-\r\nc=IN IP4 " + ip + "\r\nt=0 0\r\nm=audio 4000 RTP/AVP 0\r\na=rtpmap:0 PCMU/8000\r\n";
        }
    }
}
