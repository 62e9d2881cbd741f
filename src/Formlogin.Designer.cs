namespace VALSATEC
{
    partial class Formlogin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_cydavia_Username = new System.Windows.Forms.Label();
            this.txt_cydavia_Username = new System.Windows.Forms.TextBox();
            this.label_HostName = new System.Windows.Forms.Label();
            this.txt_HostName = new System.Windows.Forms.TextBox();
            this.label_UserName = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.label_DisplayName = new System.Windows.Forms.Label();
            this.txt_DisplayName = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.btn_login = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_cydavia_Username
            // 
            this.label_cydavia_Username.AutoSize = true;
            this.label_cydavia_Username.Location = new System.Drawing.Point(20, 23);
            this.label_cydavia_Username.Name = "label_cydavia_Username";
            this.label_cydavia_Username.Text = "坐席：";
            // 
            // txt_cydavia_Username
            // 
            this.txt_cydavia_Username.Location = new System.Drawing.Point(100, 20);
            this.txt_cydavia_Username.Name = "txt_cydavia_Username";
            this.txt_cydavia_Username.Size = new System.Drawing.Size(200, 24);
            this.txt_cydavia_Username.TabIndex = 0;
            // 
            // label_HostName
            // 
            this.label_HostName.AutoSize = true;
            this.label_HostName.Location = new System.Drawing.Point(20, 63);
            this.label_HostName.Name = "label_HostName";
            this.label_HostName.Text = "服务器：";
            // 
            // txt_HostName
            // 
            this.txt_HostName.Location = new System.Drawing.Point(100, 60);
            this.txt_HostName.Name = "txt_HostName";
            this.txt_HostName.Size = new System.Drawing.Size(200, 24);
            this.txt_HostName.TabIndex = 1;
            // 
            // label_UserName
            // 
            this.label_UserName.AutoSize = true;
            this.label_UserName.Location = new System.Drawing.Point(20, 103);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Text = "分机号：";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(100, 100);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(200, 24);
            this.txt_UserName.TabIndex = 2;
            // 
            // label_DisplayName
            // 
            this.label_DisplayName.AutoSize = true;
            this.label_DisplayName.Location = new System.Drawing.Point(20, 143);
            this.label_DisplayName.Name = "label_DisplayName";
            this.label_DisplayName.Text = "显示名：";
            // 
            // txt_DisplayName
            // 
            this.txt_DisplayName.Location = new System.Drawing.Point(100, 140);
            this.txt_DisplayName.Name = "txt_DisplayName";
            this.txt_DisplayName.Size = new System.Drawing.Size(200, 24);
            this.txt_DisplayName.TabIndex = 3;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(20, 183);
            this.label_Password.Name = "label_Password";
            this.label_Password.Text = "密码：";
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(100, 180);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Size = new System.Drawing.Size(200, 24);
            this.txt_Password.TabIndex = 4;
            this.txt_Password.UseSystemPasswordChar = true;
            // 
            // btn_login
            // 
            this.btn_login.Location = new System.Drawing.Point(100, 220);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(200, 36);
            this.btn_login.TabIndex = 5;
            this.btn_login.Text = "登 录";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // Formlogin
            // 
            this.AcceptButton = this.btn_login;
            this.ClientSize = new System.Drawing.Size(330, 280);
            this.Controls.Add(this.label_cydavia_Username);
            this.Controls.Add(this.txt_cydavia_Username);
            this.Controls.Add(this.label_HostName);
            this.Controls.Add(this.txt_HostName);
            this.Controls.Add(this.label_UserName);
            this.Controls.Add(this.txt_UserName);
            this.Controls.Add(this.label_DisplayName);
            this.Controls.Add(this.txt_DisplayName);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.btn_login);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Formlogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "蚂蚁SIP软电话-登录";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_cydavia_Username;
        private System.Windows.Forms.TextBox txt_cydavia_Username;
        private System.Windows.Forms.Label label_HostName;
        private System.Windows.Forms.TextBox txt_HostName;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.TextBox txt_UserName;
        private System.Windows.Forms.Label label_DisplayName;
        private System.Windows.Forms.TextBox txt_DisplayName;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Button btn_login;
    }
}
