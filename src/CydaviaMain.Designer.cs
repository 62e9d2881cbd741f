namespace VALSATEC
{
    partial class CydaviaMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CydaviaMain));
            this.textBoxRegState = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCallState = new System.Windows.Forms.TextBox();
            this.btn_answer = new System.Windows.Forms.Button();
            this.but_outbound = new System.Windows.Forms.Button();
            this.btn_hangup = new System.Windows.Forms.Button();
            this.time_ring = new System.Windows.Forms.Timer(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.txt_call_phone = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox_sound = new System.Windows.Forms.CheckBox();
            this.checkBox_record = new System.Windows.Forms.CheckBox();
            this.checkBox_setbusy = new System.Windows.Forms.CheckBox();
            this.checkBox_autoanser = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.but_key_well_number = new System.Windows.Forms.Button();
            this.but_key_0 = new System.Windows.Forms.Button();
            this.but_key_asterisk = new System.Windows.Forms.Button();
            this.but_key_9 = new System.Windows.Forms.Button();
            this.but_key_8 = new System.Windows.Forms.Button();
            this.but_key_7 = new System.Windows.Forms.Button();
            this.but_key_6 = new System.Windows.Forms.Button();
            this.but_key_5 = new System.Windows.Forms.Button();
            this.but_key_4 = new System.Windows.Forms.Button();
            this.but_key_3 = new System.Windows.Forms.Button();
            this.but_key_2 = new System.Windows.Forms.Button();
            this.but_key_1 = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxRegState
            // 
            this.textBoxRegState.Location = new System.Drawing.Point(168, 831);
            this.textBoxRegState.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxRegState.Name = "textBoxRegState";
            this.textBoxRegState.ReadOnly = true;
            this.textBoxRegState.Size = new System.Drawing.Size(401, 35);
            this.textBoxRegState.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 834);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "注册状态：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 895);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 24);
            this.label2.TabIndex = 5;
            this.label2.Text = "呼叫状态：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCallState
            // 
            this.textBoxCallState.Location = new System.Drawing.Point(168, 892);
            this.textBoxCallState.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxCallState.Name = "textBoxCallState";
            this.textBoxCallState.ReadOnly = true;
            this.textBoxCallState.Size = new System.Drawing.Size(401, 35);
            this.textBoxCallState.TabIndex = 6;
            this.textBoxCallState.TextChanged += new System.EventHandler(this.textBoxCallState_TextChanged);
            // 
            // btn_answer
            // 
            this.btn_answer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_answer.ForeColor = System.Drawing.Color.LimeGreen;
            this.btn_answer.Location = new System.Drawing.Point(33, 476);
            this.btn_answer.Name = "btn_answer";
            this.btn_answer.Size = new System.Drawing.Size(112, 96);
            this.btn_answer.TabIndex = 14;
            this.btn_answer.Text = "接 听";
            this.btn_answer.UseVisualStyleBackColor = true;
            this.btn_answer.Click += new System.EventHandler(this.btn_answer_Click);
            // 
            // but_outbound
            // 
            this.but_outbound.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.but_outbound.ForeColor = System.Drawing.Color.DarkOrange;
            this.but_outbound.Location = new System.Drawing.Point(218, 476);
            this.but_outbound.Name = "but_outbound";
            this.but_outbound.Size = new System.Drawing.Size(112, 96);
            this.but_outbound.TabIndex = 15;
            this.but_outbound.Text = "呼 叫";
            this.but_outbound.UseVisualStyleBackColor = true;
            this.but_outbound.Click += new System.EventHandler(this.but_outbound_Click);
            // 
            // btn_hangup
            // 
            this.btn_hangup.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_hangup.ForeColor = System.Drawing.Color.Crimson;
            this.btn_hangup.Location = new System.Drawing.Point(391, 476);
            this.btn_hangup.Name = "btn_hangup";
            this.btn_hangup.Size = new System.Drawing.Size(114, 96);
            this.btn_hangup.TabIndex = 18;
            this.btn_hangup.Text = "挂 机";
            this.btn_hangup.UseVisualStyleBackColor = true;
            this.btn_hangup.Click += new System.EventHandler(this.btn_hangup_Click);
            // 
            // time_ring
            // 
            this.time_ring.Interval = 2000;
            this.time_ring.Tick += new System.EventHandler(this.time_ring_Tick);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.txt_call_phone);
            this.panel3.Location = new System.Drawing.Point(30, 15);
            this.panel3.Margin = new System.Windows.Forms.Padding(6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(541, 130);
            this.panel3.TabIndex = 19;
            // 
            // txt_call_phone
            // 
            this.txt_call_phone.Font = new System.Drawing.Font("微软雅黑", 22.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_call_phone.ForeColor = System.Drawing.Color.DarkGreen;
            this.txt_call_phone.Location = new System.Drawing.Point(33, 16);
            this.txt_call_phone.Multiline = true;
            this.txt_call_phone.Name = "txt_call_phone";
            this.txt_call_phone.Size = new System.Drawing.Size(472, 92);
            this.txt_call_phone.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.checkBox_sound);
            this.panel4.Controls.Add(this.checkBox_record);
            this.panel4.Controls.Add(this.checkBox_setbusy);
            this.panel4.Controls.Add(this.checkBox_autoanser);
            this.panel4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel4.Location = new System.Drawing.Point(30, 154);
            this.panel4.Margin = new System.Windows.Forms.Padding(6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(541, 58);
            this.panel4.TabIndex = 20;
            // 
            // checkBox_sound
            // 
            this.checkBox_sound.AutoSize = true;
            this.checkBox_sound.Location = new System.Drawing.Point(289, 3);
            this.checkBox_sound.Name = "checkBox_sound";
            this.checkBox_sound.Size = new System.Drawing.Size(118, 35);
            this.checkBox_sound.TabIndex = 23;
            this.checkBox_sound.Text = "提示音";
            this.checkBox_sound.UseVisualStyleBackColor = true;
            this.checkBox_sound.CheckedChanged += new System.EventHandler(this.checkBox_sound_CheckedChanged);
            // 
            // checkBox_record
            // 
            this.checkBox_record.AutoSize = true;
            this.checkBox_record.Location = new System.Drawing.Point(413, 3);
            this.checkBox_record.Name = "checkBox_record";
            this.checkBox_record.Size = new System.Drawing.Size(101, 35);
            this.checkBox_record.TabIndex = 22;
            this.checkBox_record.Text = "录 音";
            this.checkBox_record.UseVisualStyleBackColor = true;
            this.checkBox_record.CheckedChanged += new System.EventHandler(this.checkBox_record_CheckedChanged);
            // 
            // checkBox_setbusy
            // 
            this.checkBox_setbusy.AutoSize = true;
            this.checkBox_setbusy.Location = new System.Drawing.Point(180, 3);
            this.checkBox_setbusy.Name = "checkBox_setbusy";
            this.checkBox_setbusy.Size = new System.Drawing.Size(101, 35);
            this.checkBox_setbusy.TabIndex = 21;
            this.checkBox_setbusy.Text = "示 忙";
            this.checkBox_setbusy.UseVisualStyleBackColor = true;
            this.checkBox_setbusy.CheckedChanged += new System.EventHandler(this.checkBox_setbusy_CheckedChanged);
            // 
            // checkBox_autoanser
            // 
            this.checkBox_autoanser.AutoSize = true;
            this.checkBox_autoanser.Location = new System.Drawing.Point(35, 3);
            this.checkBox_autoanser.Name = "checkBox_autoanser";
            this.checkBox_autoanser.Size = new System.Drawing.Size(142, 35);
            this.checkBox_autoanser.TabIndex = 0;
            this.checkBox_autoanser.Text = "自动接听";
            this.checkBox_autoanser.UseVisualStyleBackColor = true;
            this.checkBox_autoanser.CheckedChanged += new System.EventHandler(this.checkBox_autoanser_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.but_key_well_number);
            this.panel5.Controls.Add(this.but_key_0);
            this.panel5.Controls.Add(this.but_key_asterisk);
            this.panel5.Controls.Add(this.btn_hangup);
            this.panel5.Controls.Add(this.but_key_9);
            this.panel5.Controls.Add(this.btn_answer);
            this.panel5.Controls.Add(this.but_outbound);
            this.panel5.Controls.Add(this.but_key_8);
            this.panel5.Controls.Add(this.but_key_7);
            this.panel5.Controls.Add(this.but_key_6);
            this.panel5.Controls.Add(this.but_key_5);
            this.panel5.Controls.Add(this.but_key_4);
            this.panel5.Controls.Add(this.but_key_3);
            this.panel5.Controls.Add(this.but_key_2);
            this.panel5.Controls.Add(this.but_key_1);
            this.panel5.Location = new System.Drawing.Point(30, 227);
            this.panel5.Margin = new System.Windows.Forms.Padding(6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(541, 590);
            this.panel5.TabIndex = 21;
            // 
            // but_key_well_number
            // 
            this.but_key_well_number.Location = new System.Drawing.Point(393, 357);
            this.but_key_well_number.Name = "but_key_well_number";
            this.but_key_well_number.Size = new System.Drawing.Size(112, 96);
            this.but_key_well_number.TabIndex = 33;
            this.but_key_well_number.Text = "#";
            this.but_key_well_number.UseVisualStyleBackColor = true;
            this.but_key_well_number.Click += new System.EventHandler(this.but_key_well_number_Click);
            // 
            // but_key_0
            // 
            this.but_key_0.Location = new System.Drawing.Point(218, 357);
            this.but_key_0.Name = "but_key_0";
            this.but_key_0.Size = new System.Drawing.Size(112, 96);
            this.but_key_0.TabIndex = 32;
            this.but_key_0.Text = "0";
            this.but_key_0.UseVisualStyleBackColor = true;
            this.but_key_0.Click += new System.EventHandler(this.but_key_0_Click);
            // 
            // but_key_asterisk
            // 
            this.but_key_asterisk.Location = new System.Drawing.Point(33, 362);
            this.but_key_asterisk.Name = "but_key_asterisk";
            this.but_key_asterisk.Size = new System.Drawing.Size(112, 96);
            this.but_key_asterisk.TabIndex = 31;
            this.but_key_asterisk.Text = "*";
            this.but_key_asterisk.UseVisualStyleBackColor = true;
            this.but_key_asterisk.Click += new System.EventHandler(this.but_key_asterisk_Click);
            // 
            // but_key_9
            // 
            this.but_key_9.Location = new System.Drawing.Point(393, 242);
            this.but_key_9.Name = "but_key_9";
            this.but_key_9.Size = new System.Drawing.Size(112, 96);
            this.but_key_9.TabIndex = 30;
            this.but_key_9.Text = "9";
            this.but_key_9.UseVisualStyleBackColor = true;
            this.but_key_9.Click += new System.EventHandler(this.but_key_9_Click);
            // 
            // but_key_8
            // 
            this.but_key_8.Location = new System.Drawing.Point(218, 242);
            this.but_key_8.Name = "but_key_8";
            this.but_key_8.Size = new System.Drawing.Size(112, 96);
            this.but_key_8.TabIndex = 29;
            this.but_key_8.Text = "8";
            this.but_key_8.UseVisualStyleBackColor = true;
            this.but_key_8.Click += new System.EventHandler(this.but_key_8_Click);
            // 
            // but_key_7
            // 
            this.but_key_7.Location = new System.Drawing.Point(33, 248);
            this.but_key_7.Name = "but_key_7";
            this.but_key_7.Size = new System.Drawing.Size(112, 96);
            this.but_key_7.TabIndex = 28;
            this.but_key_7.Text = "7";
            this.but_key_7.UseVisualStyleBackColor = true;
            this.but_key_7.Click += new System.EventHandler(this.but_key_7_Click);
            // 
            // but_key_6
            // 
            this.but_key_6.Location = new System.Drawing.Point(393, 130);
            this.but_key_6.Name = "but_key_6";
            this.but_key_6.Size = new System.Drawing.Size(112, 96);
            this.but_key_6.TabIndex = 27;
            this.but_key_6.Text = "6";
            this.but_key_6.UseVisualStyleBackColor = true;
            this.but_key_6.Click += new System.EventHandler(this.but_key_6_Click);
            // 
            // but_key_5
            // 
            this.but_key_5.Location = new System.Drawing.Point(218, 130);
            this.but_key_5.Name = "but_key_5";
            this.but_key_5.Size = new System.Drawing.Size(112, 96);
            this.but_key_5.TabIndex = 26;
            this.but_key_5.Text = "5";
            this.but_key_5.UseVisualStyleBackColor = true;
            this.but_key_5.Click += new System.EventHandler(this.but_key_5_Click);
            // 
            // but_key_4
            // 
            this.but_key_4.Location = new System.Drawing.Point(33, 134);
            this.but_key_4.Name = "but_key_4";
            this.but_key_4.Size = new System.Drawing.Size(112, 96);
            this.but_key_4.TabIndex = 25;
            this.but_key_4.Text = "4";
            this.but_key_4.UseVisualStyleBackColor = true;
            this.but_key_4.Click += new System.EventHandler(this.but_key_4_Click);
            // 
            // but_key_3
            // 
            this.but_key_3.Location = new System.Drawing.Point(393, 20);
            this.but_key_3.Name = "but_key_3";
            this.but_key_3.Size = new System.Drawing.Size(112, 96);
            this.but_key_3.TabIndex = 24;
            this.but_key_3.Text = "3";
            this.but_key_3.UseVisualStyleBackColor = true;
            this.but_key_3.Click += new System.EventHandler(this.but_key_3_Click);
            // 
            // but_key_2
            // 
            this.but_key_2.Location = new System.Drawing.Point(218, 20);
            this.but_key_2.Name = "but_key_2";
            this.but_key_2.Size = new System.Drawing.Size(112, 96);
            this.but_key_2.TabIndex = 23;
            this.but_key_2.Text = "2";
            this.but_key_2.UseVisualStyleBackColor = true;
            this.but_key_2.Click += new System.EventHandler(this.but_key_2_Click);
            // 
            // but_key_1
            // 
            this.but_key_1.Location = new System.Drawing.Point(33, 20);
            this.but_key_1.Name = "but_key_1";
            this.but_key_1.Size = new System.Drawing.Size(112, 96);
            this.but_key_1.TabIndex = 22;
            this.but_key_1.Text = "1";
            this.but_key_1.UseVisualStyleBackColor = true;
            this.but_key_1.Click += new System.EventHandler(this.but_key_1_Click);
            // 
            // CydaviaMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(592, 955);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.textBoxCallState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxRegState);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CydaviaMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 蚂蚁SIP软电话";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxRegState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxCallState;
        private System.Windows.Forms.Button btn_answer;
        private System.Windows.Forms.Button but_outbound;
        private System.Windows.Forms.Button btn_hangup;
        private System.Windows.Forms.Timer time_ring;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBox_autoanser;
        private System.Windows.Forms.CheckBox checkBox_setbusy;
        private System.Windows.Forms.CheckBox checkBox_record;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button but_key_1;
        private System.Windows.Forms.Button but_key_3;
        private System.Windows.Forms.Button but_key_2;
        private System.Windows.Forms.Button but_key_6;
        private System.Windows.Forms.Button but_key_5;
        private System.Windows.Forms.Button but_key_4;
        private System.Windows.Forms.Button but_key_8;
        private System.Windows.Forms.Button but_key_7;
        private System.Windows.Forms.Button but_key_9;
        private System.Windows.Forms.Button but_key_well_number;
        private System.Windows.Forms.Button but_key_0;
        private System.Windows.Forms.Button but_key_asterisk;
        private System.Windows.Forms.CheckBox checkBox_sound;
        private System.Windows.Forms.TextBox txt_call_phone;
    }
}
