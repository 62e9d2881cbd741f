/*
 * Copies the login fields into public static strings when the login button (or Enter) is pressed,
 * trimming all but the password. It then closes with DialogResult.OK, which Program.Main requires
 * before opening the main window. Closing the dialog any other way leaves the strings empty.
 */
using System;
using System.Windows.Forms;

namespace VALSATEC
{
    /// <summary>
    /// 登录窗口：主窗口启动时读取这里填写的坐席与分机账号
    /// </summary>
    public partial class Formlogin : Form
    {
        public static string art_HostName = "";
        public static string art_UserName = "";
        public static string art_DisplayName = "";
        public static string art_Password = "";
        public static string art_cydavia_Username = "";

        public Formlogin()
        {
            InitializeComponent();
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            art_HostName = txt_HostName.Text.Trim();
            art_UserName = txt_UserName.Text.Trim();
            art_DisplayName = txt_DisplayName.Text.Trim();
            art_Password = txt_Password.Text;
            art_cydavia_Username = txt_cydavia_Username.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
