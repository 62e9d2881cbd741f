using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using VALSATEC;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives the program as its user does: the login dialog, then the main window's own controls,
    /// against kamailio on 127.0.0.1:5060 (extensions 1001/pass1001, 1002/pass1002) and sipp.
    /// </summary>
    public static class Phone
    {
        private static Process sipp;

        /// <summary>Fills in the login dialog, logs in and opens the main window, as Program.Main does.</summary>
        public static CydaviaMain Login(string host, string user, string password, string agent = "agent7")
        {
            using (var login = new Formlogin())
            {
                login.Show();
                Find<TextBox>(login, "txt_cydavia_Username").Text = agent;
                Find<TextBox>(login, "txt_HostName").Text = host;
                Find<TextBox>(login, "txt_UserName").Text = user;
                Find<TextBox>(login, "txt_DisplayName").Text = "Agent " + user;
                Find<TextBox>(login, "txt_Password").Text = password;
                Find<Button>(login, "btn_login").PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            var main = new CydaviaMain();
            main.Show();
            return main;
        }

        /// <summary>Logs in as 1001 and waits for the registration to succeed.</summary>
        public static CydaviaMain Registered()
        {
            CydaviaMain main = Login("127.0.0.1", "1001", "pass1001");
            WaitFor(() => Text(main, "textBoxRegState") == "200 - 注册成功", main);
            return main;
        }

        /// <summary>
        /// Disposes the window, its tray icon first (left to Mono's finalizer, it stalls the run's
        /// end), and ends the test's caller.
        /// </summary>
        public static void Close(CydaviaMain main)
        {
            ((NotifyIcon)typeof(CydaviaMain).GetField("notifyIcon1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Dispose();
            main.Dispose();
            if (sipp != null && !sipp.HasExited)
                sipp.Kill();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string Text(Control form, string name)
        {
            return Find<Control>(form, name).Text;
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>Pumps the window's messages until the condition holds; fails after 15 s.</summary>
        public static void WaitFor(Func<bool> condition, CydaviaMain main)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 15000, "timed out; state: " + Text(main, "textBoxCallState")
                    + ", registration: " + Text(main, "textBoxRegState") + ", number: " + Text(main, "txt_call_phone"));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>sipp calling extension 1001 from this number (stubs/call.xml).</summary>
        public static Process Call(string caller)
        {
            return sipp = Process.Start(new ProcessStartInfo("sipp", "-sf call.xml -key caller " + caller
                + " -s 1001 -i 127.0.0.1 -p 5090 -m 1 -nostdin -timeout 30s -timeout_error -recv_timeout 20000 127.0.0.1:5060")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            });
        }

        /// <summary>Calls the far end (sipp on 5070) from the number box, and hangs up once it answers.</summary>
        public static void CallAndHangUp(CydaviaMain main)
        {
            Find<Control>(main, "txt_call_phone").Text = "5070";
            Click(main, "but_outbound");
            WaitFor(() => Text(main, "textBoxCallState") == "通话中...", main);
            Click(main, "btn_hangup");
            WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
        }

        /// <summary>Waits for sipp to end, pumping the window meanwhile; its exit code.</summary>
        public static int Ended(Process sipp, CydaviaMain main)
        {
            sipp.StandardOutput.ReadToEndAsync();
            WaitFor(() => sipp.HasExited, main);
            return sipp.ExitCode;
        }

        /// <summary>Stores a contact as the README's sqlite3 command does.</summary>
        public static void AddContact(string number, string name)
        {
            using (SqliteConnection conn = CallLog.OpenDb())
            using (var cmd = new SqliteCommand("INSERT OR REPLACE INTO contacts VALUES (@n, @name)", conn))
            {
                cmd.Parameters.AddWithValue("@n", number);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>How many rows of the call log have this number and direction.</summary>
        public static long Logged(string number, string direction)
        {
            using (SqliteConnection conn = CallLog.OpenDb())
            using (var cmd = new SqliteCommand("SELECT COUNT(*) FROM calllog WHERE number = @n AND direction = @d", conn))
            {
                cmd.Parameters.AddWithValue("@n", number);
                cmd.Parameters.AddWithValue("@d", direction);
                return (long)cmd.ExecuteScalar();
            }
        }
    }
}
