// Stand-in for the external audio device checker (tools/AudioTool.exe): a window that says what it is.
using System;
using System.Windows.Forms;

static class AudioTool
{
    [STAThread]
    static void Main()
    {
        var form = new Form { Text = "设备检查", Width = 360, Height = 120 };
        form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = "音频设备检查工具的替身：本机不检查声卡与话筒。" });
        Application.Run(form);
    }
}
