// Stand-in for the Sipek SDK's pjsip stack proxy and registrar: plain SIP over UDP (RFC 3261),
// with digest authentication for REGISTER. Audio is a device and is not rebuilt: no RTP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Sipek.Common;
using Sipek.Common.CallControl;

namespace Sipek.Sip
{
    /// <summary>A SIP request or response: start line, headers in their order, body.</summary>
    internal class SipMessage
    {
        public string StartLine;
        public List<string[]> Headers = new List<string[]>();
        public string Body = "";
        public IPEndPoint Source;

        public bool IsRequest { get { return !StartLine.StartsWith("SIP/2.0"); } }
        public string Method { get { return StartLine.Split(' ')[0]; } }
        public int Status { get { return int.Parse(StartLine.Split(' ')[1]); } }
        public string CSeqMethod { get { return this["CSeq"].Split(' ')[1]; } }
        public string Key { get { return this["Call-ID"] + " " + this["CSeq"]; } }

        /// <summary>The first header of that name, or null; setting replaces every header of that name.</summary>
        public string this[string name]
        {
            get
            {
                string[] h = Headers.Find(x => x[0].Equals(name, StringComparison.OrdinalIgnoreCase));
                return h == null ? null : h[1];
            }
            set
            {
                Headers.RemoveAll(x => x[0].Equals(name, StringComparison.OrdinalIgnoreCase));
                Headers.Add(new[] { name, value });
            }
        }

        public static SipMessage Parse(string text)
        {
            int end = text.IndexOf("\r\n\r\n");
            if (end < 0)
                return null;
            string[] lines = text.Substring(0, end).Split(new[] { "\r\n" }, StringSplitOptions.None);
            var m = new SipMessage { StartLine = lines[0], Body = text.Substring(end + 4) };
            foreach (string line in lines.Skip(1))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    m.Headers.Add(new[] { line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim() });
            }
            return m["Call-ID"] == null || m["CSeq"] == null ? null : m;
        }

        /// <summary>A response to this request, with its Via, From, To, Call-ID and CSeq.</summary>
        public SipMessage Reply(int status, string reason, string toTag)
        {
            var r = new SipMessage { StartLine = "SIP/2.0 " + status + " " + reason, Source = Source };
            r.Headers.AddRange(Headers.Where(h => new[] { "Via", "From", "To", "Call-ID", "CSeq" }
                .Contains(h[0], StringComparer.OrdinalIgnoreCase)));
            if (toTag != null && !r["To"].Contains(";tag="))
                r["To"] = r["To"] + ";tag=" + toTag;
            return r;
        }

        public override string ToString()
        {
            var sb = new StringBuilder(StartLine + "\r\n");
            foreach (string[] h in Headers.Where(h => h[0] != "Content-Length"))
                sb.Append(h[0] + ": " + h[1] + "\r\n");
            return sb.Append("Content-Length: " + Encoding.UTF8.GetByteCount(Body) + "\r\n\r\n" + Body).ToString();
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 16);
        }

        /// <summary>The user part of the URI in a From, To or Contact value.</summary>
        public static string User(string nameAddr)
        {
            return Regex.Match(nameAddr, @"sips?:([^@;>]+)@").Groups[1].Value;
        }

        /// <summary>The URI in a From, To or Contact value.</summary>
        public static string Uri(string nameAddr)
        {
            Match m = Regex.Match(nameAddr, "<([^>]*)>");
            return m.Success ? m.Groups[1].Value : nameAddr.Split(';')[0].Trim();
        }

        /// <summary>Where to send a request for a SIP URI (port 5060 by default).</summary>
        public static IPEndPoint Target(string uri)
        {
            Match m = Regex.Match(uri, @"sips?:(?:[^@;>]*@)?([^:;>]+)(?::(\d+))?");
            return new IPEndPoint(pjsipStackProxy.Resolve(m.Groups[1].Value),
                m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 5060);
        }
    }

    /// <summary>The SIP transport: one UDP socket and the thread that receives on it.</summary>
    public class pjsipStackProxy
    {
        private static readonly pjsipStackProxy instance = new pjsipStackProxy();
        public static pjsipStackProxy Instance { get { return instance; } }
        public IConfiguratorInterface Config { get; set; }

        private Socket socket;
        private readonly Dictionary<string, Action<SipMessage>> waiters = new Dictionary<string, Action<SipMessage>>();

        /// <summary>Counts the starts, so work begun before a shutdown can tell it is stale.</summary>
        internal int Generation { get; private set; }

        internal void initialize()
        {
            lock (this)
            {
                if (socket != null)
                    return;
                var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                s.Bind(new IPEndPoint(IPAddress.Any, 0));
                socket = s;
                Generation++;
                new Thread(() => Receive(s)) { IsBackground = true, Name = "SIP receive" }.Start();
            }
        }

        public void shutdown()
        {
            lock (this)
            {
                if (socket != null)
                    socket.Close();
                socket = null;
            }
        }

        internal static IPAddress Resolve(string host)
        {
            return Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
        }

        /// <summary>The SIP server from Config.HostName, "host" or "host:port".</summary>
        internal IPEndPoint Server
        {
            get
            {
                string[] hp = Config.HostName.Split(':');
                return new IPEndPoint(Resolve(hp[0]), hp.Length > 1 ? int.Parse(hp[1]) : 5060);
            }
        }

        /// <summary>This end's address and port as the server sees them, for Via, Contact and SDP.</summary>
        internal IPEndPoint Local
        {
            get
            {
                using (var probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    probe.Connect(Server);
                    return new IPEndPoint(((IPEndPoint)probe.LocalEndPoint).Address, ((IPEndPoint)socket.LocalEndPoint).Port);
                }
            }
        }

        internal string Contact { get { return "<sip:" + Config.UserName + "@" + Local + ">"; } }

        internal SipMessage NewRequest(string method, string uri, string from, string to, string callId, int cseq)
        {
            var m = new SipMessage { StartLine = method + " " + uri + " SIP/2.0" };
            m["Via"] = "SIP/2.0/UDP " + Local + ";rport;branch=z9hG4bK" + SipMessage.NewId();
            m["Max-Forwards"] = "70";
            m["From"] = from;
            m["To"] = to;
            m["Call-ID"] = callId;
            m["CSeq"] = cseq + " " + method;
            return m;
        }

        internal void Send(SipMessage m, IPEndPoint to)
        {
            Socket s = socket;
            if (s != null)
                s.SendTo(Encoding.UTF8.GetBytes(m.ToString()), to);
        }

        /// <summary>Sends a request to the server and waits for its final response; null when none comes in time.</summary>
        internal SipMessage Request(SipMessage request, int timeoutMs)
        {
            SipMessage final = null;
            using (var answered = new ManualResetEvent(false))
            {
                lock (waiters)
                    waiters[request.Key] = r => { if (r.Status >= 200) { final = r; answered.Set(); } };
                // The request is sent once and then waited on for timeoutMs. pjsip retransmits
                // unanswered requests over UDP, but this stub does not, so one lost datagram
                // yields null.
                Send(request, Server);
                answered.WaitOne(timeoutMs);
                lock (waiters)
                    waiters.Remove(request.Key);
            }
            return final;
        }

        private void Receive(Socket s)
        {
            var buffer = new byte[65535];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                SipMessage m;
                try
                {
                    int n = s.ReceiveFrom(buffer, ref from);
                    m = SipMessage.Parse(Encoding.UTF8.GetString(buffer, 0, n));
                }
                catch (Exception)
                {
                    if (s != socket)
                        return;
                    continue;
                }
                if (s != socket)
                    return;
                if (m == null)
                    continue;
                m.Source = (IPEndPoint)from;
                Action<SipMessage> waiter = null;
                lock (waiters)
                    if (!m.IsRequest)
                        waiters.TryGetValue(m.Key, out waiter);
                if (waiter != null)
                    waiter(m);
                else
                    CCallManager.Instance.OnMessage(m);
            }
        }

        /// <summary>Calls each handler in turn; one that throws does not keep the others from the event.</summary>
        internal static void Raise(Delegate handlers, params object[] args)
        {
            if (handlers == null)
                return;
            foreach (Delegate d in handlers.GetInvocationList())
            {
                try { d.DynamicInvoke(args); }
                catch (Exception) { }
            }
        }
    }

    /// <summary>Registers the configured account at the SIP server.</summary>
    public class pjsipRegistrar
    {
        private static readonly pjsipRegistrar instance = new pjsipRegistrar();
        public static pjsipRegistrar Instance { get { return instance; } }
        public IConfiguratorInterface Config { get; set; }
        public event DAccountStateChanged AccountStateChanged;

        private readonly string callId = SipMessage.NewId();
        private int cseq = 0;

        /// <summary>Registers in the background and raises AccountStateChanged(0, final status): 408 when nothing answers.</summary>
        public void registerAccounts()
        {
            int generation = pjsipStackProxy.Instance.Generation;
            new Thread(() =>
            {
                // Sends one REGISTER with Expires 3600 and never refreshes it, unlike pjsip, which
                // renews an account's registration before it expires.
                int status = Register(3600);
                if (generation == pjsipStackProxy.Instance.Generation)
                    pjsipStackProxy.Raise(AccountStateChanged, 0, status);
            }) { IsBackground = true }.Start();
        }

        public void unregisterAccounts()
        {
            Register(0);
        }

        /// <summary>REGISTER with these Expires, answering one 401/407 challenge; the final status code.</summary>
        private int Register(int expires)
        {
            try
            {
                pjsipStackProxy stack = pjsipStackProxy.Instance;
                string uri = "sip:" + Config.HostName, aor = "<sip:" + Config.UserName + "@" + Config.HostName + ">";
                string authHeader = null, authValue = null;
                while (true)
                {
                    SipMessage request;
                    lock (this)
                        request = stack.NewRequest("REGISTER", uri, aor + ";tag=" + SipMessage.NewId(), aor, callId, ++cseq);
                    request["Contact"] = stack.Contact;
                    request["Expires"] = expires.ToString();
                    if (authHeader != null)
                        request[authHeader] = authValue;
                    SipMessage response = stack.Request(request, 4000);
                    if (response == null)
                        return 408;
                    if (authHeader != null || (response.Status != 401 && response.Status != 407))
                        return response.Status;
                    string challenge = response[response.Status == 401 ? "WWW-Authenticate" : "Proxy-Authenticate"];
                    authHeader = response.Status == 401 ? "Authorization" : "Proxy-Authorization";
                    authValue = Digest(challenge, "REGISTER", uri);
                }
            }
            catch (Exception)
            {
                return 503;
            }
        }

        /// <summary>The MD5 digest answer (RFC 2617) to a challenge, with qop=auth when offered.</summary>
        private string Digest(string challenge, string method, string uri)
        {
            var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(challenge, @"(\w+)=(?:""([^""]*)""|([^,\s]*))"))
                p[m.Groups[1].Value] = m.Groups[2].Value + m.Groups[3].Value;
            string ha1 = Md5(Config.UserName + ":" + p["realm"] + ":" + Config.Password);
            string ha2 = Md5(method + ":" + uri), cnonce = SipMessage.NewId();
            bool qop = p.ContainsKey("qop");
            string answer = "Digest username=\"" + Config.UserName + "\", realm=\"" + p["realm"] + "\", nonce=\"" + p["nonce"]
                + "\", uri=\"" + uri + "\", algorithm=MD5, response=\""
                + Md5(ha1 + ":" + p["nonce"] + (qop ? ":00000001:" + cnonce + ":auth:" : ":") + ha2) + "\"";
            if (qop)
                answer += ", qop=auth, nc=00000001, cnonce=\"" + cnonce + "\"";
            if (p.ContainsKey("opaque"))
                answer += ", opaque=\"" + p["opaque"] + "\"";
            return answer;
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }
    }
}
