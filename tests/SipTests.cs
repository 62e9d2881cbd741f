/*
 * Each test logs the main window in against the local SIP server, drives its buttons and
 * checkboxes as a user would, and checks the state text boxes, sipp's exit code and the count of
 * call log rows. Log counts are taken before a call and compared with exactly one more (or none)
 * afterwards, so rows from earlier runs do not matter. The helpers keep the last sipp process in
 * one shared field, which Close kills if it is still running, so every test closes its window in a
 * finally block.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using VALSATEC;
using Xunit;
using static Tests.Phone;

namespace Tests
{
    public class SipTests
    {
        [Fact]
        public void RegistrationShowsSuccessOrWrongPassword()
        {
            CydaviaMain main = Registered();
            // The first window must be disposed, tray icon included, before a second login opens
            // another.
            Close(main);
            main = Login("127.0.0.1", "1001", "wrong");
            // A wrong password must bring the 401 text into the registration box; WaitFor fails
            // the test after 15 s otherwise.
            try { WaitFor(() => Text(main, "textBoxRegState") == "401 - 分机账号或密码错误", main); }
            finally { Close(main); }
        }

        [Fact]
        public void KeypadCallIsAnsweredLoggedAndHungUp()
        {
            CydaviaMain main = Registered();
            try
            {
                long before = Logged("5070", "呼出");
                // Each keypad button appends its own digit, so these four clicks must build the
                // number checked next.
                foreach (string key in new[] { "5", "0", "7", "0" })
                    Click(main, "but_key_" + key);
                Assert.Equal("5070", Text(main, "txt_call_phone"));
                Click(main, "but_outbound");
                WaitFor(() => Text(main, "textBoxCallState") == "通话中...", main);
                // The outbound row is already written by the time the call shows 通话中..., with
                // direction 呼出.
                Assert.Equal(before + 1, Logged("5070", "呼出"));
                Click(main, "btn_hangup");
                WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
                Click(main, "but_key_asterisk");
                // The box holds only "*", so the ended call's number does not stay in front of a
                // new key.
                Assert.Equal("*", Text(main, "txt_call_phone"));
            }
            finally { Close(main); }
        }

        [Fact]
        public void IncomingCallFromContactIsNamedAnsweredAndLoggedOnce()
        {
            // INSERT OR REPLACE keeps one contact row for this number across repeated runs.
            AddContact("13800001111", "张三");
            CydaviaMain main = Registered();
            try
            {
                // Restarting SIP, as saving the settings does, must not deliver each call twice.
                typeof(CydaviaMain).GetMethod("RestartSip", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                // Registration must succeed again after the restart before sipp places its call.
                WaitFor(() => Text(main, "textBoxRegState") == "200 - 注册成功", main);
                // Incoming rows are stored under the shown form, name then number in brackets, not
                // the bare number.
                long before = Logged("张三 (13800001111)", "呼入");
                Process sipp = Call("13800001111");
                WaitFor(() => Text(main, "textBoxCallState") == "来电...", main);
                Assert.Equal("张三 (13800001111)", Text(main, "txt_call_phone"));
                Click(main, "btn_answer");
                WaitFor(() => Text(main, "textBoxCallState") == "通话中...", main);
                // sipp exits with 0 once its scenario completes on the answered call.
                Assert.Equal(0, Ended(sipp, main));
                WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
                // Exactly one more row, not two, for a call delivered after the restart.
                Assert.Equal(before + 1, Logged("张三 (13800001111)", "呼入"));
            }
            finally { Close(main); }
        }

        [Fact]
        public void IncomingCallFromUnknownNumberShowsAndLogsTheNumber()
        {
            CydaviaMain main = Registered();
            try
            {
                // After an outbound call, 挂机 must turn away the ringing caller, not the ended call.
                CallAndHangUp(main);
                long before = Logged("13900002222", "呼入");
                Process sipp = Call("13900002222");
                WaitFor(() => Text(main, "textBoxCallState") == "来电...", main);
                Assert.Equal("13900002222", Text(main, "txt_call_phone"));
                Click(main, "btn_hangup");
                // Hanging up while the call still rings ends sipp with 97, not the 0 of an
                // answered call.
                Assert.Equal(97, Ended(sipp, main));
                WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
                // A turned-away call is still logged once.
                Assert.Equal(before + 1, Logged("13900002222", "呼入"));
            }
            finally { Close(main); }
        }

        [Fact]
        public void BusyTurnsCallerAway()
        {
            CydaviaMain main = Registered();
            try
            {
                // 示忙 is switched on before the outbound call, so its end must not switch it off.
                Find<CheckBox>(main, "checkBox_setbusy").Checked = true;
                // The end of a call brings 空闲, which must leave 示忙 in force.
                CallAndHangUp(main);
                long before = Logged("13900003333", "呼入");
                Process sipp = Call("13900003333");
                // sipp ends with 97 without the window ever being asked to answer.
                Assert.Equal(97, Ended(sipp, main));
                // One pump lets any queued state change reach the box before it is read.
                Application.DoEvents();
                Assert.NotEqual("来电...", Text(main, "textBoxCallState"));
                // Under 示忙 the rejected caller leaves no row in the log.
                Assert.Equal(before, Logged("13900003333", "呼入"));
            }
            finally { Close(main); }
        }

        [Fact]
        public void TrayExitUnregistersAndClosesWindow()
        {
            CydaviaMain main = Registered();
            try
            {
                // The control is taken before the click, since the exit item disposes the window
                // it belongs to.
                Control regState = Find<Control>(main, "textBoxRegState");
                ((ContextMenu)typeof(CydaviaMain).GetField("contextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).MenuItems[3].PerformClick();
                Assert.Equal("断开注册", regState.Text);
                // Exit disposes the window, unlike closing it, which only hides it to the tray.
                Assert.True(main.IsDisposed);
            }
            finally { Close(main); }
        }

        [Fact]
        public void AutoAnswerTakesCallWithoutClickAndHangsUp()
        {
            CydaviaMain main = Registered();
            try
            {
                Find<CheckBox>(main, "checkBox_autoanser").Checked = true;
                long before = Logged("13900004444", "呼入");
                Process sipp = Call("13900004444");
                // No answer button is clicked; the state reaches 通话中... by itself.
                WaitFor(() => Text(main, "textBoxCallState") == "通话中...", main);
                Click(main, "btn_hangup");
                // Hanging up an answered call lets sipp finish with 0.
                Assert.Equal(0, Ended(sipp, main));
                WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
                Assert.Equal(before + 1, Logged("13900004444", "呼入"));
            }
            finally
            {
                // Options outlive the window and come back at the next login, so auto answer is
                // switched off again before Close to keep it from answering calls in later tests.
                Find<CheckBox>(main, "checkBox_autoanser").Checked = false;
                Close(main);
            }
        }
    }
}
