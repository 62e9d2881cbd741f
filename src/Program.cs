/*
 * Shows the login dialog modally and runs CydaviaMain as the main window only if the dialog
 * returns OK; otherwise Main simply returns.
 */
using System;
using System.Windows.Forms;

namespace VALSATEC
{
    static class Program
    {
        /// <summary>
        /// 登录后打开主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            if (new Formlogin().ShowDialog() == DialogResult.OK)
            {
                Application.Run(new CydaviaMain());
            }
        }
    }
}
