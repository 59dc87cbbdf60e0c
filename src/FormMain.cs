/*
 * Shows a small borderless, always-on-top countdown window that counts down either a fixed span or
 * to a stored expiration time, and keeps its settings in the current user's registry. The
 * constructor builds the controls, reads or seeds the settings, attaches a context menu of preset
 * spans, and can hook PowerPoint slide show events that start and stop span countdowns. A
 * one-second System.Timers.Timer fires on a pool thread into HandleTimer, which acts only while
 * TimerStatus is Running and updates the label through Invoke-based helpers. Full screen mode
 * enlarges the label and registers a global Escape hotkey that WndProc handles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Win32;

namespace CountDownTimer
{
    public partial class FormMain : Form
    {
        private IContainer components;
        /// <summary>
        /// Pause does not stop the underlying timer: ticks keep arriving, and HandleTimer ignores
        /// every tick unless the state is Running.
        /// </summary>
        private enum TimerStatusType
        {
            Stop = 0,
            Running,
            Pause
        }

		private Label LabelTimer;
        private Button ButtonStart;
        private Button ButtonPause;
        private Button ButtonStop;
        private Button ButtonSetting;
        private ToolTip ToolTipMain;

        /// <summary>
        /// Form and cursor positions captured at left-button down; while isMouseDown is set, each
        /// mouse move shifts the form by the cursor's travel since then.
        /// </summary>
        private Point FormLocation, OldMousePoint;
        private bool isMouseDown;
        private TimerStatusType TimerStatus;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.TimeSpan CountDownTime;
        /// <summary>
        /// Subtracted on each tick in span mode, matching the 1000 ms period, so a span count
        /// follows the number of ticks rather than the clock.
        /// </summary>
        private System.TimeSpan TimerInterval;
        private System.TimeSpan ZeroTimeSpan;
        private System.TimeSpan DefaultTimeSpan;
        private System.TimeSpan DefaultRemindTime;
        private bool IsRemind;// load from settings
        private bool AutoCheckPPT;
        /// <summary>
        /// No SynchronizingObject is set, so Elapsed runs on a thread-pool thread and every UI
        /// update must go through the Invoke helpers.
        /// </summary>
        private System.Timers.Timer CountDownTimer;
        private CountdownType CountType;
        private DateTime ExpirationTime;

        /// <summary>
        /// Looked for next to the executable; ExistSound records whether it was found at startup
        /// and is cleared if playing it throws.
        /// </summary>
        private string SoundFile;
        private bool ExistSound;

        private Microsoft.Office.Interop.PowerPoint.Application oPptApp;
        private Button ButtonFullScreen;

        #region Windows API
        /// <summary>
        /// Plays a sound from the file path
        /// </summary>
        /// <param name="lpszSoundName"></param>
        /// <param name="uFlags"></param>
        /// <returns></returns>
        [DllImport("winmm.dll")]
        static extern bool sndPlaySound(
            string lpszSoundName,
            uint uFlags);
        #endregion
		
		/// <summary>
		/// Builds a borderless, half-transparent, topmost window of 177 by 56 pixels, with the time
		/// label on top and five 20-pixel buttons below. The label forwards its mouse events to the
		/// form's drag handlers, so the window can be dragged by its text.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.LabelTimer = new System.Windows.Forms.Label();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.ButtonFullScreen = new System.Windows.Forms.Button();
            this.ButtonSetting = new System.Windows.Forms.Button();
            this.ButtonStop = new System.Windows.Forms.Button();
            this.ButtonPause = new System.Windows.Forms.Button();
            this.ButtonStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelTimer
            // 
            this.LabelTimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelTimer.BackColor = System.Drawing.SystemColors.Control;
            this.LabelTimer.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelTimer.ForeColor = System.Drawing.Color.Red;
            this.LabelTimer.Location = new System.Drawing.Point(0, 0);
            this.LabelTimer.Name = "LabelTimer";
            this.LabelTimer.Size = new System.Drawing.Size(177, 32);
            this.LabelTimer.TabIndex = 0;
            this.LabelTimer.Text = "000 00:30:00";
            this.LabelTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabelTimer.DoubleClick += new System.EventHandler(this.LabelTimer_DoubleClick);
            this.LabelTimer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
            this.LabelTimer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
            this.LabelTimer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            // 
            // ButtonFullScreen
            // 
            this.ButtonFullScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonFullScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ButtonFullScreen.FlatAppearance.BorderSize = 0;
            this.ButtonFullScreen.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.ButtonFullScreen.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.ButtonFullScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonFullScreen.Image = ((System.Drawing.Image)(resources.GetObject("ButtonFullScreen.Image")));
            this.ButtonFullScreen.Location = new System.Drawing.Point(109, 31);
            this.ButtonFullScreen.Name = "ButtonFullScreen";
            this.ButtonFullScreen.Size = new System.Drawing.Size(20, 20);
            this.ButtonFullScreen.TabIndex = 6;
            this.ButtonFullScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolTipMain.SetToolTip(this.ButtonFullScreen, "FullScreen");
            this.ButtonFullScreen.UseVisualStyleBackColor = true;
            this.ButtonFullScreen.Click += new System.EventHandler(this.ButtonFullScreen_Click);
            // 
            // ButtonSetting
            // 
            this.ButtonSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonSetting.FlatAppearance.BorderSize = 0;
            this.ButtonSetting.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.ButtonSetting.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.ButtonSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSetting.Image = global::CountDownTimer.Properties.Resources.setting;
            this.ButtonSetting.Location = new System.Drawing.Point(144, 31);
            this.ButtonSetting.Name = "ButtonSetting";
            this.ButtonSetting.Size = new System.Drawing.Size(20, 20);
            this.ButtonSetting.TabIndex = 5;
            this.ToolTipMain.SetToolTip(this.ButtonSetting, "Options");
            this.ButtonSetting.UseVisualStyleBackColor = true;
            this.ButtonSetting.Click += new System.EventHandler(this.ButtonSetting_Click);
            // 
            // ButtonStop
            // 
            this.ButtonStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonStop.FlatAppearance.BorderSize = 0;
            this.ButtonStop.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.ButtonStop.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.ButtonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonStop.Image = global::CountDownTimer.Properties.Resources.stop;
            this.ButtonStop.Location = new System.Drawing.Point(74, 31);
            this.ButtonStop.Name = "ButtonStop";
            this.ButtonStop.Size = new System.Drawing.Size(20, 20);
            this.ButtonStop.TabIndex = 4;
            this.ToolTipMain.SetToolTip(this.ButtonStop, "Stop");
            this.ButtonStop.UseVisualStyleBackColor = true;
            this.ButtonStop.Click += new System.EventHandler(this.ButtonStop_Click);
            // 
            // ButtonPause
            // 
            this.ButtonPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonPause.FlatAppearance.BorderSize = 0;
            this.ButtonPause.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.ButtonPause.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.ButtonPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonPause.Image = global::CountDownTimer.Properties.Resources.pause;
            this.ButtonPause.Location = new System.Drawing.Point(39, 31);
            this.ButtonPause.Name = "ButtonPause";
            this.ButtonPause.Size = new System.Drawing.Size(20, 20);
            this.ButtonPause.TabIndex = 3;
            this.ToolTipMain.SetToolTip(this.ButtonPause, "Pause");
            this.ButtonPause.UseVisualStyleBackColor = true;
            this.ButtonPause.Click += new System.EventHandler(this.ButtonPause_Click);
            // 
            // ButtonStart
            // 
            this.ButtonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonStart.FlatAppearance.BorderSize = 0;
            this.ButtonStart.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.ButtonStart.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.ButtonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonStart.Image = global::CountDownTimer.Properties.Resources.start;
            this.ButtonStart.Location = new System.Drawing.Point(4, 31);
            this.ButtonStart.Name = "ButtonStart";
            this.ButtonStart.Size = new System.Drawing.Size(20, 20);
            this.ButtonStart.TabIndex = 2;
            this.ToolTipMain.SetToolTip(this.ButtonStart, "Start");
            this.ButtonStart.UseVisualStyleBackColor = true;
            this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(177, 56);
            this.Controls.Add(this.ButtonFullScreen);
            this.Controls.Add(this.ButtonSetting);
            this.Controls.Add(this.ButtonStop);
            this.Controls.Add(this.ButtonPause);
            this.Controls.Add(this.ButtonStart);
            this.Controls.Add(this.LabelTimer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Opacity = 0.5;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Timer";
            this.TopMost = true;
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Order matters: InitSetting creates the timer and loads AutoCheckPPT before
		/// CheckPowerPoint reads it, and CheckReg sets FormReg.K3 before it is tested below.
		/// </summary>
		public FormMain()
		{
			InitializeComponent();
            InitSetting();
            AddContextMenu();
            CheckPowerPoint();
            CheckReg();
            SoundFile = System.Windows.Forms.Application.StartupPath + "\\notify.wav";
            if (System.IO.File.Exists(SoundFile))
                ExistSound = true;
            else
                ExistSound = false;
            // This text replaces whatever ReadSetting displayed until the next tick or reset
            // repaints the label.
            if (!FormReg.K3)
            {
                MessageBox.Show("Janus PowerPoint Countdown Timer is a shareware.\r\nIf you like it, please order it!", "Unregistered version!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ShowString("Unregistered!");
            }
        }        

        /// <summary>
        /// Sets FormReg.K3 from FormReg.ValidateRegCode; only the code is validated, and the name
        /// is stored only on success. Any exception, such as a missing key, leaves both values
        /// unchanged.
        /// </summary>
        private void CheckReg()
        {
            try{
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\CountDownTimer", false);
                string RegName = (string)rk.GetValue("RegName");
                string RegCode = (string)rk.GetValue("RegCode");
                if (FormReg.ValidateRegCode(RegCode))
                {
                    FormReg.K3 = true;
                    FormReg.RegName = RegName;
                }
                else
                    FormReg.K3 = false;
                rk.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On first run the key is seeded with a 30-minute span, a one-minute reminder, span mode
        /// and both flags on, so ReadSetting finds values. The timer must exist before ReadSetting,
        /// which may start it.
        /// </summary>
        private void InitSetting()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\CountDownTimer", true);
            if (rk == null)
            {
                rk = Registry.CurrentUser.CreateSubKey(@"Software\Alvafen\CountDownTimer");
                rk.SetValue("DefaultTimeSpan", "00:30:00");
                rk.SetValue("DefaultRemindTime", "00:01:00");
                rk.SetValue("DefaultCountdownType", "TimeSpan");
                rk.SetValue("IsRemind", true);
                rk.SetValue("AutoCheckPPT", true);
                rk.Close();
            }
            TimerStatus = TimerStatusType.Stop;
            TimerInterval = new TimeSpan(0, 0, 1);
            ZeroTimeSpan = TimeSpan.Zero;
            // With a 1920-pixel working area and the 177-pixel form, Left is 1920 - 177 - 180 =
            // 1563.
            Left = Screen.PrimaryScreen.WorkingArea.Width - Width-180;
            Top = 0;
            CountDownTimer = new System.Timers.Timer(1000);
            CountDownTimer.Enabled = false;
            CountDownTimer.Elapsed += new ElapsedEventHandler(CountDownTimer_Elapsed);
            ReadSetting();
        }

        /// <summary>
        /// Each preset's text is both its label and the span that ItemClick parses; the menu opens
        /// from the label.
        /// </summary>
        private void AddContextMenu()
        {
            ContextMenuStrip MainMenu = new ContextMenuStrip();
            MainMenu.Items.Add("00:00:10", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:00:30", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:01:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:03:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:05:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:10:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:15:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:20:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:30:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("00:45:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("01:00:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("01:30:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("02:00:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("03:00:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("04:00:00", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("About", null, new EventHandler(ItemClick));
            MainMenu.Items.Add("Exit", null, new EventHandler(ItemClick));
            LabelTimer.ContextMenuStrip = MainMenu;
        }

        #region Thread safe
        private delegate void AdjustOpacityDelegate(double d);
        /// <summary>
        /// Adjust opacity of App.
        /// </summary>
        /// <param name="opa"></param>
        private void AdjustOpacity(double opa)
        {
            // Calls from the timer or reminder threads are marshalled with Invoke, which blocks
            // the caller until the UI thread applies the value.
            if (this.InvokeRequired == false)
            {
                Opacity = opa;
            }
            else
            {
                AdjustOpacityDelegate AdjustOpacityDel = new AdjustOpacityDelegate(AdjustOpacity);
                this.Invoke(AdjustOpacityDel, new object[] { opa });
            }
        }
        #endregion


        /// <summary>
        /// Fires once per second for as long as the timer is enabled, whatever TimerStatus says.
        /// </summary>
        void CountDownTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            HandleTimer();
        }

        /// <summary>
        /// About and Exit are matched first, so only preset texts reach TimeSpan.Parse; "01:30:00"
        /// becomes 90 minutes. A preset is saved as the new default, switches to span mode and
        /// resets the display through StopTimer. Exceptions are ignored.
        /// </summary>
        private void ItemClick(object sender, EventArgs e)
        {
            try
            {
                string ItemText = ((ToolStripMenuItem)sender).Text;
                switch (ItemText)
                {
                    case "About":
                        FormAbout About = new FormAbout();
                        About.ShowDialog();
                        About.Dispose();
                        break;
                    case "Exit":
                        System.Windows.Forms.Application.Exit();
                        break;
                    default:
                        DefaultTimeSpan = TimeSpan.Parse(ItemText);
                        RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\CountDownTimer", true);
                        rk.SetValue("DefaultTimeSpan",ItemText);
                        CountType = CountdownType.TimeSpan;
                        rk.SetValue("DefaultCountdownType", "TimeSpan");
                        rk.Close();
                        StopTimer();//stop timing
                        break;

                }
            }
            catch 
            { 
            
            }
        }

        /// <summary>
        /// Loads the settings and shows the starting value. In expiration mode a target already
        /// past shows "Time Up!" with a zero count, while a future one starts the timer. An
        /// exception, such as a date not in yyyy-MM-dd HH:mm:ss form, ends reading early and leaves
        /// later fields unchanged.
        /// </summary>
        private void ReadSetting()
        {
            RegistryKey rk = null;
            try
            {
                rk = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\CountDownTimer", false);
                DefaultTimeSpan = TimeSpan.Parse((string)rk.GetValue("DefaultTimeSpan"));
                DefaultRemindTime = TimeSpan.Parse((string)rk.GetValue("DefaultRemindTime"));
                IsRemind = Convert.ToBoolean(rk.GetValue("IsRemind"));
                AutoCheckPPT = Convert.ToBoolean(rk.GetValue("AutoCheckPPT"));

                string sCountType = (string)rk.GetValue("DefaultCountdownType");
                if (string.IsNullOrEmpty(sCountType))
                {
                    CountType = CountdownType.TimeSpan;
                }
                else
                {
                    // Parsing ignores case; an unknown name throws and skips the rest of this
                    // method.
                    CountType = (CountdownType)Enum.Parse(typeof(CountdownType), sCountType, true);
                }

                if (CountType == CountdownType.ExpirationTime)
                {
                    ExpirationTime = DateTime.ParseExact((string)rk.GetValue("ExpirationTime"), "yyyy-MM-dd HH:mm:ss", null);
                }

                if (CountType == CountdownType.TimeSpan)
                {
                    CountDownTime = DefaultTimeSpan;
                    ShowTimeSpan(CountDownTime, Color.Red);
                }
                else if (CountType == CountdownType.ExpirationTime)
                {
                    ExpirationTime = DateTime.ParseExact((string)rk.GetValue("ExpirationTime"), "yyyy-MM-dd HH:mm:ss", null);
                    // Subtracting Now leaves fractions of a second, and ShowTimeSpan prints only
                    // whole seconds, so 00:04:59.6 shows as 000 00:04:59.
                    CountDownTime = ExpirationTime.Subtract(DateTime.Now);
                    if (CountDownTime.CompareTo(ZeroTimeSpan) <= 0)
                    {
                        CountDownTime = ZeroTimeSpan;
                        ShowString("Time Up!");
                    }
                    else
                    {
                        ShowTimeSpan(CountDownTime, Color.Red);
                        StartTimer();
                    }
                }

                rk.Close();
            }
            catch (Exception)
            { 
                if (rk != null) rk.Close();
            }
        }

        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            //Form drag and drop.
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;//set variable true when mouse is down
                FormLocation = this.Location;//get form location
                OldMousePoint = Control.MousePosition;//point where mouse is down
            }  
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;//no moving(form Draging stop)
        }

        /// <summary>
        /// Pressed at (500,300) with the form at (100,50), a cursor at (520,310) gives x = -20 and
        /// y = -10, and the form moves to (120,60).
        /// </summary>
        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            int x = 0;
            int y = 0;
            if (isMouseDown == true)
            {
                Point CurrentMousePoint = Control.MousePosition;//get current position of mouse
                x = OldMousePoint.X - CurrentMousePoint.X;//horizontal pixel to move
                y = OldMousePoint.Y - CurrentMousePoint.Y;//vertical pixel to move
                Location = new Point(FormLocation.X - x, FormLocation.Y - y);
            }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        #region Thread Safe
        private delegate void ShowStringDelegate(string s);
        /// <summary>
        /// Show string. Thread safe.
        /// </summary>
        /// <param name="Text"></param>
        private void ShowString(string Text)
        {
            // Same marshalling as AdjustOpacity; Refresh repaints at once instead of waiting for
            // the message loop.
            if (LabelTimer.InvokeRequired == false)
            {
                LabelTimer.Text = Text;
                LabelTimer.Refresh();
            }
            else
            {
                ShowStringDelegate ShowStringDel = new ShowStringDelegate(ShowString);
                this.Invoke(ShowStringDel, new object[] { Text });
            }
        }

        private delegate void ShowTimeSpanDelegate(TimeSpan t, Color color);
        /// <summary>
        /// set clock text
        /// </summary>
        /// <param name="timespan"></param>
        /// <param name="TextColor"></param>
        private void ShowTimeSpan(TimeSpan timespan, Color TextColor)
        {
            if (LabelTimer.InvokeRequired == false)
            {
                // Days take at least three digits and the other parts two, so 1 day 2 hours 3
                // minutes 4 seconds shows as "001 02:03:04".
                LabelTimer.Text = string.Format("{0:d3} {1:d2}:{2:d2}:{3:d2}",timespan.Days, timespan.Hours, timespan.Minutes, timespan.Seconds);
                LabelTimer.ForeColor = TextColor;
                LabelTimer.Refresh();
            }
            else
            {
                ShowTimeSpanDelegate ShowTimeSpanDel = new ShowTimeSpanDelegate(ShowTimeSpan);
                this.Invoke(ShowTimeSpanDel, new object[] { timespan, TextColor });
            }
        }

        private delegate void EnableButtonDelegate(Button btn, bool IsEnable);
        /// <summary>
        /// Enable/Disable Button
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="IsEnabled"></param>
        private void EnableButton(Button btn, bool IsEnabled)
        {
            // Checks the button's own thread affinity before setting Enabled.
            if (btn.InvokeRequired == false)
            {
                btn.Enabled = IsEnabled;
            }
            else
            {
                EnableButtonDelegate EnableButtonDel = new EnableButtonDelegate(EnableButton);
                this.Invoke(EnableButtonDel, new object[] { btn, IsEnabled});
            }
        }
        #endregion

        /// <summary>
        /// Starting a timer that is already running leaves it running; the Start button stays
        /// disabled until a pause or stop.
        /// </summary>
        private void StartTimer()
        {
            TimerStatus = TimerStatusType.Running;//if already stoped
            CountDownTimer.Start();
            EnableButton(ButtonStart, false);
        }

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            StartTimer();
        }

        /// <summary>
        /// In span mode the count freezes, because ticks are ignored. In expiration mode the first
        /// tick after resuming recomputes from the clock, so a pause only freezes the display.
        /// </summary>
        private void ButtonPause_Click(object sender, EventArgs e)
        {
            TimerStatus = TimerStatusType.Pause;
            EnableButton(ButtonStart, true);
        }

        private void ButtonStop_Click(object sender, EventArgs e)
        {
            StopTimer();
        }

        /// <summary>
        /// Resets the count to the default span, or to zero in expiration mode. Opacity returns to
        /// half only in the normal window state, so full screen stays opaque.
        /// </summary>
        private void StopTimer()
        {
            TimerStatus = TimerStatusType.Stop;
            CountDownTimer.Stop();
            if (CountType == CountdownType.TimeSpan)
                CountDownTime = DefaultTimeSpan;
            else if (CountType == CountdownType.ExpirationTime)
                CountDownTime = ZeroTimeSpan;
            ShowTimeSpan(CountDownTime, Color.Red);
            EnableButton(ButtonStart, true);
            if (WindowState == FormWindowState.Normal)
            {
                AdjustOpacity(0.5);
            }
        }

        /// <summary>
        /// The zero test comes before the update, so from 00:00:02 the ticks show 00:00:01, then
        /// 00:00:00, and the next tick stops. ShowString follows StopTimer so that "Time up!"
        /// replaces the reset value StopTimer drew.
        /// </summary>
        private void HandleTimer()
        {
            if (TimerStatus == TimerStatusType.Running)
            {   
                if (CountDownTime.CompareTo(ZeroTimeSpan) <= 0)//time out
                {
                    StopTimer();
                    ShowString("Time up!");
                    return;
                }
                else// normal refresh time
                {
                    if (CountType == CountdownType.TimeSpan)
                    {
                        CountDownTime = CountDownTime.Subtract(TimerInterval);
                    }
                    else if (CountType == CountdownType.ExpirationTime)
                    {
                        CountDownTime = ExpirationTime.Subtract(DateTime.Now);
                    }
                    ShowTimeSpan(this.CountDownTime, Color.Red);

                    // At or below the threshold, every tick sets full opacity and, in the normal
                    // window with reminders on, queues one flash, so the flashing repeats each
                    // second until time is up.
                    if (CountDownTime.CompareTo(DefaultRemindTime) <= 0)
                    {
                        AdjustOpacity(1.00);
                        if (WindowState == FormWindowState.Normal && IsRemind)
                        {
                            ThreadPool.QueueUserWorkItem(RunReminder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flag 1 (SND_ASYNC) starts the sound without waiting. The text then shows yellow and
        /// green about 330 ms apart, and the next tick repaints it red.
        /// </summary>
        private void RunReminder(object obj)
        {
            try
            {
                if (ExistSound) sndPlaySound(SoundFile, 1);
            }
            catch
            {
                ExistSound = false;
            }
            Thread.Sleep(330);
            ShowTimeSpan(this.CountDownTime, Color.Yellow);
            Thread.Sleep(330);
            ShowTimeSpan(this.CountDownTime, Color.Green);
        }

        /// <summary>
        /// The dialog gets this form and its left and bottom edges; this form is opaque while the
        /// dialog is open and returns to half opacity afterwards, whatever the timer state.
        /// </summary>
        private void ButtonSetting_Click(object sender, EventArgs e)
        {
            AdjustOpacity(1.00);
            FormOptions FormSettings = new FormOptions(this, this.Left, this.Bottom);
            FormSettings.ShowDialog();
            FormSettings.Dispose();
            AdjustOpacity(0.50);
        }

        /// <summary>
        /// The PowerPoint flag has three paths. If it was off, it takes the new value and
        /// CheckPowerPoint runs, returning early if still off. If it was on and is now off, the
        /// object is dropped. If it stays on, the existing object is kept. Expiration mode always
        /// recomputes and starts; span mode resets the display only when not running, so a running
        /// count carries on.
        /// </summary>
        public void RefreshSetting(TimeSpan DefaultTimeSpanSetting, TimeSpan DefaultRemindTimeSetting, bool IsRemindSetting, bool IsAutoCheckPPT, DateTime ExpTime, CountdownType ct)
        {
            DefaultTimeSpan = DefaultTimeSpanSetting;
            ExpirationTime = ExpTime;
            CountType = ct;
            DefaultRemindTime = DefaultRemindTimeSetting;
            IsRemind = IsRemindSetting;
            if (!this.AutoCheckPPT)
            {
                this.AutoCheckPPT = IsAutoCheckPPT;
                CheckPowerPoint();
            }
            else if (!IsAutoCheckPPT)
            {
                this.AutoCheckPPT = false;
                oPptApp = null;
            }

            if (CountType == CountdownType.ExpirationTime)
            {
                CountDownTime = ExpirationTime.Subtract(DateTime.Now);
                StartTimer();
            }
            else if (CountType == CountdownType.TimeSpan && TimerStatus != TimerStatusType.Running)
            {
                CountDownTime = DefaultTimeSpan;
                ShowTimeSpan(CountDownTime, Color.Red);
            }
        }

        /// <summary>
        /// The label gets a 96-point font and a 400-pixel band centred on the working area, e.g. a
        /// top of 320 on a 1040-pixel-high area; the old font is disposed only after the label
        /// holds its replacement.
        /// </summary>
        private void ButtonFullScreen_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                AdjustOpacity(1.00);
                WindowState = FormWindowState.Maximized;
                LabelTimer.Location = new Point(0, Screen.PrimaryScreen.WorkingArea.Height/2-200);
                LabelTimer.Height = 400;
                Font OldFont = LabelTimer.Font;
                LabelTimer.Font = new System.Drawing.Font(LabelTimer.Font.FontFamily, 96);
                OldFont.Dispose();
                LabelTimer.Refresh();
                ButtonSetting.Enabled = false;
                // Escape is registered system-wide while full screen and released when it ends,
                // by the button or in WndProc; id 100 must match there.
                HotKey.RegisterHotKey(Handle, 100, HotKey.KeyModifiers.None, Keys.Escape);
            }
            else
            {
                ExitFullScreen();
                HotKey.UnregisterHotKey(Handle, 100);
            }
        }

        /// <summary>
        /// Restores the 20-point, 32-pixel label at the top, half opacity and the Options button;
        /// both the button and the hotkey path call it.
        /// </summary>
        private void ExitFullScreen()
        {
            AdjustOpacity(0.5);
            WindowState = FormWindowState.Normal;
            LabelTimer.Location = new Point(0, 0);
            LabelTimer.Height = 32;
            Font OldFont = LabelTimer.Font;
            LabelTimer.Font = new System.Drawing.Font(LabelTimer.Font.FontFamily, 20);
            OldFont.Dispose();
            LabelTimer.Refresh();
            ButtonSetting.Enabled = true;
        }

        /// <summary>
        /// WM_HOTKEY carries the registered id in WParam. Every hotkey message returns here without
        /// reaching base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)  
        {    
            const int WM_HOTKEY = 0x0312;    
            switch (m.Msg)    
            {       
                case WM_HOTKEY:             
                    switch (m.WParam.ToInt32())
                    {                 
                        case 100:                     
                            ExitFullScreen();
                            HotKey.UnregisterHotKey(Handle, 100);
                            break;                
                        default:                    
                            break;              
                    }            
                    return;       
                default:            
                    break;    
            }       
            base.WndProc(ref m); 
        }  

        /// <summary>
        /// ApplicationClass connects through COM; any failure is swallowed, and oPptApp keeps its
        /// previous value.
        /// </summary>
        private void CheckPowerPoint()
        {
            if (!AutoCheckPPT)
                return;
            try
            {
                // Slide show events start and stop a span countdown; see the handlers below.
                oPptApp = new ApplicationClass();
                oPptApp.SlideShowBegin += new EApplication_SlideShowBeginEventHandler(oPptApp_SlideShowBegin);
                oPptApp.SlideShowEnd += new EApplication_SlideShowEndEventHandler(oPptApp_SlideShowEnd);
                oPptApp.PresentationClose += new EApplication_PresentationCloseEventHandler(oPptApp_PresentationClose);
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// When at most one presentation remains and no process with that name is listed, a new
        /// application object is assigned; exceptions are ignored.
        /// </summary>
        private void oPptApp_PresentationClose(Presentation Pres)
        {
            try
            {
                if (oPptApp.Presentations.Count <= 1 && AutoCheckPPT)
                {
                    System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("POWERPNT.EXE");
                    if (processes.Length == 0)
                        oPptApp = new ApplicationClass();
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Expiration countdowns ignore slide shows; in span mode the end of a show stops and
        /// resets the count.
        /// </summary>
        private void oPptApp_SlideShowEnd(Presentation Pres)
        {
            if (AutoCheckPPT && CountType == CountdownType.TimeSpan)
                StopTimer();
        }

        private void oPptApp_SlideShowBegin(SlideShowWindow Wn)
        {
            if (AutoCheckPPT && CountType == CountdownType.TimeSpan)
                StartTimer();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            oPptApp = null;
        }

        /// <summary>
        /// From Stop or Pause a double-click starts; while running it pauses, exactly like the
        /// Pause button.
        /// </summary>
        private void LabelTimer_DoubleClick(object sender, EventArgs e)
        {
            if (TimerStatus != TimerStatusType.Running)
                StartTimer();
            else
            {
                TimerStatus = TimerStatusType.Pause;
                EnableButton(ButtonStart, true);
            }
        }
	}
}
