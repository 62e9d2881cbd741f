/*
 * Tests the login, the window's title and tray behaviour, the saving of options, the call log
 * window and contact lookup, with an empty host and no sipp. Window tests close through the shared
 * Close helper in finally; the call log and contact tests go to the sqlite database directly
 * through CallLog and the helpers.
 */
using System;
using System.Windows.Forms;
using VALSATEC;
using Xunit;
using static Tests.Phone;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void LoginOpensMainWindowWithAgentAndExtensionInTitle()
        {
            CydaviaMain main = Login("", "1002", "pass1002", "张三");
            try
            {
                Assert.True(main.Visible);
                // The title must match exactly, leading space included, with agent and extension
                // in it.
                Assert.Equal(" 蚂蚁SIP软电话-[坐席:张三,分机:1002]", main.Text);
            }
            finally { Close(main); }
        }

        [Fact]
        public void ClosingWindowHidesItToTray()
        {
            CydaviaMain main = Login("", "1002", "pass1002");
            try
            {
                main.Close();
                // The close request is processed only once messages are pumped.
                Application.DoEvents();
                Assert.False(main.Visible);
                Assert.False(main.IsDisposed);
            }
            finally { Close(main); }
        }

        [Fact]
        public void OptionsComeBackInNewMainWindow()
        {
            // Both values are tried, so a checkbox that always comes back the same cannot pass;
            // sound is set opposite to keep each box's value distinct.
            foreach (bool on in new[] { true, false })
            {
                CydaviaMain main = Login("", "1002", "pass1002");
                Find<CheckBox>(main, "checkBox_autoanser").Checked = on;
                Find<CheckBox>(main, "checkBox_sound").Checked = !on;
                Find<CheckBox>(main, "checkBox_record").Checked = on;
                // The first window is disposed, so the second can only show these values if they
                // were saved beyond the window.
                Close(main);

                main = Login("", "1002", "pass1002");
                try
                {
                    Assert.Equal(on, Find<CheckBox>(main, "checkBox_autoanser").Checked);
                    Assert.Equal(!on, Find<CheckBox>(main, "checkBox_sound").Checked);
                    Assert.Equal(on, Find<CheckBox>(main, "checkBox_record").Checked);
                }
                finally { Close(main); }
            }
        }

        [Fact]
        public void CallLogWindowListsRowsNewestFirst()
        {
            // The 5552 row has the later time, so it must come first in the grid.
            CallLog.UpdateSqlite("2026-12-01 09:00:00", "5551", "呼入");
            CallLog.UpdateSqlite("2026-12-01 09:05:00", "5552", "呼出");
            using (var log = new CallLog())
            {
                log.Show();
                DataGridView grid = Find<DataGridView>(log, "dataGridView_log");
                // Cells are read by their column header names.
                Assert.Equal("5552", grid.Rows[0].Cells["号码"].Value);
                Assert.Equal("呼出", grid.Rows[0].Cells["类型"].Value);
                Assert.Equal("2026-12-01 09:00:00", grid.Rows[1].Cells["时间"].Value);
            }
        }

        [Fact]
        public void ContactLookupNamesStoredNumberOnly()
        {
            AddContact("13800000001", "李四");
            Assert.Equal("李四", new Contacts().lookup("13800000001"));
            // A number with no stored contact gives an empty name.
            Assert.Equal("", new Contacts().lookup("13800000009"));
        }
    }
}
