using System.Diagnostics;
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
            Close(main);
            main = Login("127.0.0.1", "1001", "wrong");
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
                foreach (string key in new[] { "5", "0", "7", "0" })
                    Click(main, "but_key_" + key);
                Assert.Equal("5070", Text(main, "txt_call_phone"));
                Click(main, "but_outbound");
                WaitFor(() => Text(main, "textBoxCallState") == "通话中...", main);
                Assert.Equal(before + 1, Logged("5070", "呼出"));
                Click(main, "btn_hangup");
                WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
                Click(main, "but_key_asterisk");
                Assert.Equal("*", Text(main, "txt_call_phone"));
            }
            finally { Close(main); }
        }

        [Fact]
        public void IncomingCallFromContactIsNamedAnsweredAndLoggedOnce()
        {
            AddContact("13800001111", "张三");
            CydaviaMain main = Registered();
            try
            {
                long before = Logged("张三 (13800001111)", "呼入");
                Process sipp = Call("13800001111");
                WaitFor(() => Text(main, "textBoxCallState") == "来电...", main);
                Assert.Equal("张三 (13800001111)", Text(main, "txt_call_phone"));
                Click(main, "button1");
                WaitFor(() => Text(main, "textBoxCallState") == "通话中...", main);
                Assert.Equal(0, Ended(sipp, main));
                WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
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
                long before = Logged("13900002222", "呼入");
                Process sipp = Call("13900002222");
                WaitFor(() => Text(main, "textBoxCallState") == "来电...", main);
                Assert.Equal("13900002222", Text(main, "txt_call_phone"));
                Click(main, "btn_hangup");
                Assert.Equal(97, Ended(sipp, main));
                WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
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
                Find<CheckBox>(main, "checkBox_setbusy").Checked = true;
                Process sipp = Call("13900003333");
                Assert.Equal(97, Ended(sipp, main));
                Application.DoEvents();
                Assert.NotEqual("来电...", Text(main, "textBoxCallState"));
                Assert.Equal(0, Logged("13900003333", "呼入"));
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
                WaitFor(() => Text(main, "textBoxCallState") == "通话中...", main);
                Click(main, "btn_hangup");
                Assert.Equal(0, Ended(sipp, main));
                WaitFor(() => Text(main, "textBoxCallState") == "空闲", main);
                Assert.Equal(before + 1, Logged("13900004444", "呼入"));
            }
            finally
            {
                Find<CheckBox>(main, "checkBox_autoanser").Checked = false;
                Close(main);
            }
        }
    }
}
