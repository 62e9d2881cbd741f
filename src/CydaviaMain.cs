/*
 * Runs the softphone's main window on top of the SIP call manager and the pjsip registrar.
 * InitializeSip hooks registration, call-state and incoming-call events; these may arrive off the
 * UI thread, so each is queued onto it with BeginInvoke before status boxes, tray balloons or the
 * number box change. The fields incall and outcall_session decide which session the answer and
 * hang-up buttons act on, call_num_display tells the keypad to clear the number box, and
 * CallManager.Config.DNDFlag is set and cleared as calls start and end. Load copies the login
 * values into Accounts.Default and restarts SIP, then a 2-second timer replays the ringtone while
 * the status reads incoming. Closing the window only hides it to the tray; the tray's exit item is
 * the one way out.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Sipek.Common;
using Sipek.Common.CallControl;
using Sipek.Sip;

namespace VALSATEC
{
    public partial class CydaviaMain : Form
    {
        /// <summary>
        /// The same PhoneConfig object is handed to the call manager, stack proxy and registrar in
        /// InitializeSip, so all three read one configuration.
        /// </summary>
        internal PhoneConfig Config { get { return _config; } }
        /// <summary>
        /// Shared call-manager singleton; InitializeSip attaches this form's handlers to it.
        /// </summary>
        private CCallManager CallManager = CCallManager.Instance;
        private PhoneConfig _config = new PhoneConfig();
        /// <summary>
        /// Overwritten by each incoming call, so answer and hang-up always act on the most recent
        /// one; it stays null until the first call arrives.
        /// </summary>
        private IStateMachine incall = null;  //呼入-话机进入的
        /// <summary>
        /// -1 means no outbound call. It takes the session id from createOutboundCall and returns
        /// to -1 when that session goes idle or any answer path runs; hang-up checks it for &gt;=
        /// 0.
        /// </summary>
        private int outcall_session = -1;  //外呼-话机出去的
        /// <summary>
        /// 1 means the number box still shows a previous call's number, so the next keypad press
        /// clears the box first and resets this to 0.
        /// </summary>
        private int call_num_display = 0;   //拨打的号码显示标识
        /// <summary>
        /// Guards InitializeSip and DeinitializeSip so each runs only once per register/unregister
        /// cycle.
        /// </summary>
        private bool registered = false;
        /// <summary>
        /// Set only by the tray exit item, just before Close, so OnClosing lets that close through
        /// instead of cancelling it.
        /// </summary>
        private bool exiting = false;  //托盘菜单退出
        private bool loaded = false;  //Mono 每次重建窗口句柄都会再次触发 Load
        Contacts contacts = new Contacts();
        private NotifyIcon notifyIcon1 = new NotifyIcon();  //状态栏图标
        private ContextMenu contextMenu = new ContextMenu();

        /// <summary>
        /// Designer controls must exist before InitializeWindow reads this.Icon and before
        /// InitializeSip writes textBoxRegState.
        /// </summary>
        public CydaviaMain()
        {
            try
            {
                InitializeComponent();

                InitializeWindow();
               
                // A BadImageFormatException from any of these three steps is swallowed, leaving
                // the window built without the steps that follow.
                InitializeSip();
            }
            catch (BadImageFormatException)
            {
            }
        }

        #region 窗口初始化
        private void InitializeWindow()
        {
            this.Visible = true;
            ShowInTaskbar = true;

            // The tray icon reuses the form icon loaded from resources by InitializeComponent.
            notifyIcon1.Icon = this.Icon;
            notifyIcon1.Text = "蚂蚁SIP软电话";
            notifyIcon1.Visible = true;
            // Wired to MouseClick, so a single left click toggles the window rather than a double
            // click.
            notifyIcon1.MouseClick += NotifyIconClick;
            //menu
            this.contextMenu.MenuItems.Add(0, new MenuItem("显示/隐藏", new EventHandler(NotifyIconClick)));
            // Menu positions are given explicitly, so the items appear in order 0 to 3.
            this.contextMenu.MenuItems.Add(1, new MenuItem("设备检查", new EventHandler(notifyIcon1_Check_Device)));
            this.contextMenu.MenuItems.Add(2, new MenuItem("通话记录", new EventHandler(notifyIcon1_call_logs)));
            this.contextMenu.MenuItems.Add(3, new MenuItem("退出", new EventHandler(this.notifyIcon1_Close_Click)));
            notifyIcon1.ContextMenu = this.contextMenu;
            //账号不存在
            if (Accounts.Default.HostName == "localhost")
            {
                // A saved host of "localhost" is taken as no account set up, so a balloon asks the
                // user to configure one.
                notifyIcon1.BalloonTipTitle = "蚂蚁SIP软电话";
                notifyIcon1.BalloonTipText = "双机图标设置账号!";
                notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon1.ShowBalloonTip(30);
            }

        }
        #endregion


        #region sip初始化/开启
        private void InitializeSip()
        {
            // Returns at once when already registered or when no host is set; a repeat call
            // without DeinitializeSip does nothing.
            if (registered || Accounts.Default.HostName == "")
            {
                return;
            }

            textBoxRegState.Text = "注册中...";

            //回调事件监听绑定
            CallManager.CallStateRefresh -= CallManager_CallStateRefresh;
            // Each handler is removed before it is added, so repeated RestartSip cycles keep a
            // single subscription instead of firing every event twice.
            CallManager.CallStateRefresh += CallManager_CallStateRefresh;
            CallManager.IncomingCallNotification -= CallManager_IncomingCallNotification;
            CallManager.IncomingCallNotification += CallManager_IncomingCallNotification;
            pjsipRegistrar.Instance.AccountStateChanged -= Instance_AccountStateChanged;
            pjsipRegistrar.Instance.AccountStateChanged += Instance_AccountStateChanged;

            // The stack proxy and the shared config must be in place before CallManager.Initialize
            // runs.
            CallManager.StackProxy = pjsipStackProxy.Instance;
            CallManager.Config = Config;
            pjsipStackProxy.Instance.Config = Config;
            pjsipRegistrar.Instance.Config = Config;

            //创建开启管理器
            CallManager.Initialize();

            //开始注册
            pjsipRegistrar.Instance.registerAccounts();
            // Set once registration is requested, not when the server accepts it; the real result
            // arrives later through Instance_AccountStateChanged.
            registered = true;
        }

        /// <summary>
        /// Teardown reverses setup: accounts are unregistered while the stack still runs, then the
        /// call manager and finally the stack are shut down.
        /// </summary>
        private void DeinitializeSip()
        {
            if (!registered)
            {
                return;
            }
            // Logout from the VoIP server
            pjsipRegistrar.Instance.unregisterAccounts();

            CallManager.Shutdown();

            pjsipStackProxy.Instance.shutdown();

            textBoxRegState.Text = "断开注册";
            registered = false;
        }

        /// <summary>
        /// DeinitializeSip clears registered first; without that, InitializeSip's guard would
        /// return and new settings would never be applied.
        /// </summary>
        private void RestartSip()
        {
            DeinitializeSip();
            InitializeSip();
        }

        #endregion

        /// <summary>
        /// 账户注册状态改变时，触发的事件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="accState"></param>
        void Instance_AccountStateChanged(int accountId, int accState)
        {
            // The registrar may raise this off the UI thread; BeginInvoke queues the update on the
            // UI thread without blocking the caller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DAccountStateChanged(OnRegistrationUpdate), accountId, accState);
            }
            else
            {
                OnRegistrationUpdate(accountId, accState);
            }
        }

        private void CallManager_CallStateRefresh(int sessionId)
        {
            if (this.InvokeRequired)
            {
                // Same marshalling as the registration event; OnStateUpdate touches controls, so
                // it must run on the UI thread.
                this.BeginInvoke(new DCallStateRefresh(OnStateUpdate), sessionId);
            }
            else
            {
                OnStateUpdate(sessionId);
            }
        }

        /// <summary>
        /// 来电事件
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="number"></param>
        /// <param name="info"></param>
        private void CallManager_IncomingCallNotification(int sessionId, string number, string info)
        {
            // Incoming-call handling also updates controls and the tray icon, so it is routed to
            // the UI thread the same way.
            if (this.InvokeRequired)
            {
                //异步执行
                this.BeginInvoke(new DIncomingCallNotification(OnIncomingCall), sessionId, number, info);
            }
            else
            {
                OnIncomingCall(sessionId, number, info);
            }
        }

        private void OnRegistrationUpdate(int accountId, int accState)
        {
            string state = "";
            // Maps SIP response codes to text; 171100 and -1 share the login-failed message, and
            // any other code shows as unknown.
            switch (accState)
            {
                case 200 :    
                    state="注册成功";
                    break;
                case 401:
                    state = "分机账号或密码错误";
                    break;
                case 408:
                    state = "注册超时";
                    break;
                case 503:
                    state = "服务不可用";
                    break;
                case 403:
                    state = "不允许注册";
                    break;
                case 171100:
                case -1:
                    state = "登录失败";
                    break;
                default:
                    state = "未知";
                    break;
            }
            // Shows the code and its text, e.g. accState 408 gives "408 - 注册超时".
            textBoxRegState.Text = accState+" - "+state;
        }
        /// <summary>
        /// 话机状态改变时触发(程序与话机的通讯状态显示)
        /// </summary>
        /// <param name="sessionId"></param>
        private void OnStateUpdate(int sessionId)
        {
            // The state name is translated only for the four cases below; any other state name is
            // shown unchanged.
            string cstate = CallManager.getCall(sessionId).StateId.ToString();

            if (cstate == "NULL")
            {
                cstate = "空闲";
                // When the call goes idle, the busy flag is lifted unless 示忙 keeps it on.
                if (!checkBox_setbusy.Checked)  //退出就绪
                {
                    CallManager.Config.DNDFlag = false;
                }
                // Clearing the outbound session here makes a later hang-up fall through to the
                // incoming session.
                if (sessionId == outcall_session)
                {
                    outcall_session = -1;
                }
            }

            if (cstate == "INCOMING")
                cstate = "来电...";

            if (cstate == "ALERTING")
                cstate = "呼叫中...";

            if (cstate == "ACTIVE")
            {
                cstate = "通话中...";
                // Once a call is active, the next keypad press starts a fresh number instead of
                // appending to the shown one.
                call_num_display = 1;
            }
            // Setting this text raises textBoxCallState_TextChanged, which handles the idle case
            // again and plays du.wav.
            textBoxCallState.Text = cstate;
        }

        /// <summary>
        /// 底层处理来电事件
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="number"></param>
        /// <param name="info"></param>
        private void OnIncomingCall(int sessionId, string number, string info)
        {
            //把电话关闭-设定在话程通话中
            CallManager.Config.DNDFlag = true;
            incall = CallManager.getCall(sessionId);
            // An empty result means no contact matched, and the plain number is kept.
            string fname = contacts.lookup(number);
            // A contact's name decorates the number; the number box and the call log take every call.
            if (fname != "")
            {
                // E.g. number "1001" with contact name "Desk" becomes "Desk (1001)", and this
                // decorated text goes to both the box and the call log.
                number = fname + " (" + number + ")";
            }
            txt_call_phone.Text = number;

            //更新通话记录
            CallLog.UpdateSqlite(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),number,"呼入");
            // The raw state name appears first; 718 replaces it unless auto-answer returns early.
            textBoxCallState.Text = incall.StateId.ToString();
            //来电-自动接听
            if (checkBox_autoanser.Checked)
            {
                notifyIcon1.BalloonTipTitle = "来电-自动接听";
                notifyIcon1.BalloonTipText = number + "\r\n" + info;
                notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon1.ShowBalloonTip(5);
                // Auto-answer only proceeds when the call reports Incoming; otherwise control
                // falls through to 718.
                if (incall.Incoming)
                {
                    if (checkBox_sound.Checked)
                    {
                        // but_dtmf_sound checks 提示音 itself too, so the outer check only avoids the
                        // call.
                        but_dtmf_sound();
                    }
                    notifyIcon1.BalloonTipTitle = "来电-自动接听";
                    // Marks no outbound call, so a hang-up releases this incoming session.
                    outcall_session = -1;
                    CallManager.onUserAnswer(incall.Session);
                    // Returning skips the "来电..." text and the call_num_display flag set below.
                    return;
                }
            }
            else {//来电-鼠标点击接听...
                notifyIcon1.BalloonTipTitle = "来电-鼠标单击接听";
                notifyIcon1.BalloonTipText = number + "\r\n" + info;
                notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon1.ShowBalloonTip(5);
                //绑定鼠标点击接听事件
                notifyIcon1.BalloonTipClicked -= new EventHandler(notifyIcon1_Anwser_Click);
                // Removing before adding keeps one subscription across many calls; a balloon click
                // answers whatever incall holds at that moment.
                notifyIcon1.BalloonTipClicked += new EventHandler(notifyIcon1_Anwser_Click);
            }
            textBoxCallState.Text = "来电..."; //显示程序状态
            call_num_display = 1;  //拨打的号码显示标识
        }

        /// <summary>
        /// 任务图标-鼠标单击来电响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_Anwser_Click(Object sender, EventArgs e)
        {
            // Answers only while incall still reports Incoming.
            if (incall.Incoming)
            {   
                outcall_session = -1;
                CallManager.onUserAnswer(incall.Session);
            }
        }
        #region 窗口台状态栏区域


        /// <summary>
        /// 状态栏图标单击-显示/隐藏窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotifyIconClick(Object sender, EventArgs e)
        {
            // A right click only opens the tray menu.
            MouseEventArgs mouse = e as MouseEventArgs;
            // Tray clicks arrive as MouseEventArgs, but the menu item passes plain EventArgs, so
            // the cast gives null and the menu item always toggles.
            if (mouse != null && mouse.Button != MouseButtons.Left)
            {
                return;
            }
            // ShowInTaskbar doubles as the shown/hidden flag for this toggle.
            if (ShowInTaskbar)
            {
                ShowInTaskbar = false;
                this.Visible = false;
            }
            else
            {
                ShowInTaskbar = true;
                this.Visible = true;
                this.BringToFront();
                Show();
            }
        }
        #endregion

        /// <summary>
        /// Saves the account settings, then restarts SIP so registration uses them.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            Accounts.Default.Save();

            //重启
            RestartSip();
        }

        private void linkLabelCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void notifyIcon1_Close_Click(object sender, EventArgs e)
        {
            // SIP is torn down first; exiting must be true before Close so OnClosing does not
            // cancel it, and disposing the icon removes it from the tray.
            DeinitializeSip();
            exiting = true;
            notifyIcon1.Dispose();
            Close();
            Application.Exit();
        }
        //通话记录
        private void notifyIcon1_call_logs(object sender, EventArgs e)
        {
            // Opens the call log modally; the main window waits until it closes.
            CallLog call = new CallLog();
            call.ShowDialog();
        }
        //设备检查
        private void notifyIcon1_Check_Device(object sender, EventArgs e)
        {
            // Starts tools/AudioTool.exe under the startup folder; CreateDirectory does nothing
            // when the folder already exists.
            string startupPath = Application.StartupPath;
            Directory.CreateDirectory(startupPath);

            Process audioTool = new Process();
            audioTool.StartInfo.FileName = startupPath + "/tools/AudioTool.exe";
            audioTool.Start();
            // Dispose frees only the Process handle; the started tool keeps running.
            audioTool.Dispose();
        }

        /// <summary>
        /// Every close request but the tray menu's exit item is cancelled, so the title-bar close
        /// button only hides the window to the tray; the process ends only through that exit item.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (exiting)
            {
                return;
            }
            // Hides only when shown; the cancel below happens either way.
            if (ShowInTaskbar)
            {
                ShowInTaskbar = false;
                this.Visible = false;
            }
            e.Cancel = true;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Hides to the tray like OnClosing but sets no Cancel of its own.
            if (ShowInTaskbar)
            {
                //关闭按钮时----隐藏当前窗口-防止关闭/
                ShowInTaskbar = false;
                this.Visible = false;
            }


        }

        /// <summary>
        /// The constructor may already have registered with the previously saved account; the
        /// RestartSip below re-registers with the login values copied here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (loaded)
            {
                return;
            }
            loaded = true;
            txt_call_phone.Focus();

            //初始化配置文件
            Accounts Config = Accounts.Default;
            Config.HostName = Formlogin.art_HostName;
            Config.UserName = Formlogin.art_UserName;
            Config.DisplayName = Formlogin.art_DisplayName;
            // The account Id is given the host name.
            Config.Id = Formlogin.art_HostName;
            Config.Password = Formlogin.art_Password;
            // E.g. the title gains "-[坐席:<agent>,分机:<extension>]" built from the login and account
            // user names.
            this.Text = this.Text+"-[坐席:" + Formlogin.art_cydavia_Username+",分机:"+Config.UserName+"]";
            //下次启动该程序-设定好的记忆

            checkBox_autoanser.Checked = Config.AntAutoAnwser;
            // checkBox_sound is restored from AntSetMute because checkBox_sound_CheckedChanged
            // stores it there, so true means sounds on.
            checkBox_sound.Checked = Config.AntSetMute;
            checkBox_record.Checked = Config.AntSetRecord;
            // Setting the checkboxes above may already save through their CheckedChanged handlers;
            // this save also stores the copied credentials.
            Config.Save();
            RestartSip();
            // Starts the 2-second ring timer, which runs for the life of the window.
            time_ring.Start();


        }
        #region 电话操作
        private void btn_answer_Click(object sender, EventArgs e)
        {
            
            // Any exception, including incall still null before a first incoming call, is
            // swallowed, so the click does nothing.
            try
            {
                if (incall.Incoming)
                {
                    outcall_session = -1; //设定为呼入
                    CallManager.onUserAnswer(incall.Session);

                    // The busy flag goes on after answering, so further calls see the line as busy
                    // during this one.
                    CallManager.Config.DNDFlag = true;
                }

            }
            catch 
            {
                
            }

        }

        private void but_outbound_Click(object sender, EventArgs e)
        {
            try {
                // Blank or whitespace-only input is refused; the trimmed number is what gets
                // dialled and logged.
                if (txt_call_phone.Text.Trim() == "")
                {
                    MessageBox.Show("请输入号码");
                    txt_call_phone.Focus();
                    return;
                }


                // Shown before the call exists; OnStateUpdate replaces it as the session state
                // changes.
                textBoxCallState.Text = "呼叫中...";
                outcall_session = CallManager.createOutboundCall(txt_call_phone.Text.Trim()).Session;

                // Logged only after createOutboundCall returns; if it throws, its message goes to
                // the status box and nothing is logged.
                CallLog.UpdateSqlite(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), txt_call_phone.Text.Trim(),"呼出");
            }
            catch (Exception ex)
            {
                textBoxCallState.Text = ex.Message;
            }
        }

        /// <summary>
        /// 通话挂机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_hangup_Click(object sender, EventArgs e)
        {

            try
            {
                // A non-negative value means an outbound call is still up. Its end and every answer
                // path reset it to -1, so the incoming session is released instead.
                if (outcall_session >= 0)  //话机/呼出-退出的
                {
                    // After an outbound hang-up, the next keypad press starts a new number.
                    call_num_display = 1;
                    CallManager.OnUserRelease(outcall_session);
                }
                else
                {
                    CallManager.OnUserRelease(incall.Session);
                }
            }
            catch 
            {
                
            }
        }

        private void time_ring_Tick(object sender, EventArgs e)
        {

            // Both the translated "来电..." and the raw "INCOMING" name count, because
            // OnIncomingCall can leave either in the box.
            if ("来电..." == textBoxCallState.Text.Trim() || "INCOMING" == textBoxCallState.Text.Trim())
            {
                try
                {
                    // The ringtone, key tone and beep play only when 提示音 is checked.
                    if (checkBox_sound.Checked) //提示音
                    {
                        // A new player starts the ringtone on each 2-second tick while the status
                        // still reads incoming.
                        SoundPlayer sound = new SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + "\\sounds\\ringtone.wav");
                        sound.Play();
                    }

                }
                catch (Exception)
                {

                }
            }

        }


        #region 按键声音
        /// <summary>
        /// Key click for the keypad; playback errors are ignored.
        /// </summary>
        private void but_key_sound()
        {
            try
            {
                if (checkBox_sound.Checked) //提示音
                {
                    SoundPlayer sound = new SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + "\\sounds\\key.wav");
                    sound.Play();
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Beep before auto-answer; unlike the other sounds, a failure shows its message in a box.
        /// </summary>
        private void but_dtmf_sound()
        {
            try
            {
                if (checkBox_sound.Checked) //提示音
                {
                    SoundPlayer sound = new SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + "\\sounds\\beep.wav");
                    sound.Play();
                }
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }
        #endregion

        #region 数字键盘-按钮
        /// <summary>
        /// Every keypad handler follows this pattern: clear the box if flagged, click, append its
        /// key; e.g. with "Desk (1001)" shown after a call, pressing 1 leaves "1".
        /// </summary>
        private void but_key_1_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "1";
        }

        private void but_key_2_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "2";
        }

        private void but_key_3_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "3";
        }

        private void but_key_4_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "4";
        }

        private void but_key_5_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "5";
        }

        private void but_key_6_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "6";
        }

        private void but_key_7_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "7";
        }

        private void but_key_8_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "8";
        }

        private void but_key_9_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "9";
        }

        private void but_key_asterisk_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            // Only this key trims before appending, e.g. " 12" becomes "12*".
            txt_call_phone.Text = txt_call_phone.Text.Trim() + "*";

        }

        private void but_key_0_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "0";
        }

        private void but_key_well_number_Click(object sender, EventArgs e)
        {
            if (call_num_display == 1)
            {
                txt_call_phone.Text = "";
                call_num_display = 0;
            }
            but_key_sound();
            txt_call_phone.Text = txt_call_phone.Text + "#";
        }

        private void txt_call_phone_KeyDown(object sender, KeyEventArgs e)
        {
            // Plays the key click on any key press in the number box.
            but_key_sound();
        }

        #endregion
        #endregion

        #region 常规选项
        /// <summary>
        /// Auto-answer, record and sound choices are saved to Accounts.Default at once and restored
        /// in Form1_Load.
        /// </summary>
        private void checkBox_autoanser_CheckedChanged(object sender, EventArgs e)
        {
            Accounts Config = Accounts.Default;
            Config.AntAutoAnwser = checkBox_autoanser.Checked;
            Config.Save();
        }

        private void checkBox_setbusy_CheckedChanged(object sender, EventArgs e)
        {
            // Busy is applied straight to the call manager and is never saved, so it starts
            // unchecked after a restart.
            CallManager.Config.DNDFlag = checkBox_setbusy.Checked;
        }

        private void checkBox_record_CheckedChanged(object sender, EventArgs e)
        {
            Accounts Config = Accounts.Default;
            Config.AntSetRecord = checkBox_record.Checked;
            Config.Save();
        }

        private void checkBox_sound_CheckedChanged(object sender, EventArgs e)
        {
            Accounts Config = Accounts.Default;
            Config.AntSetMute = checkBox_sound.Checked;
            Config.Save();
        }
        #endregion

        /// <summary>
        /// Fires on every change to the status text. When it reads idle, the busy flag is cleared
        /// unless 示忙 is checked, and du.wav plays, even when the change came from OnStateUpdate.
        /// </summary>
        private void textBoxCallState_TextChanged(object sender, EventArgs e)
        {
            // Trimmed compare; only the exact idle text triggers this branch.
            if(textBoxCallState.Text.Trim()=="空闲"){
                CallManager.Config.DNDFlag = checkBox_setbusy.Checked;
                try
                {
                    SoundPlayer sound = new SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + "\\sounds\\du.wav");
                    sound.Play();
                }
                catch (Exception)
                {

                }
            }
        }

        private void txt_call_phone_KeyDown_1(object sender, KeyEventArgs e)
        {
            
        }
    }
}
