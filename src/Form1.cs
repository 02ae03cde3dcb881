/*
 * Runs a borderless main window that sits in the tray and hosts one embedded panel form for each
 * device that UCDevice reports, driving those panels from a 15 ms timer. UCDevice reports device
 * add, remove, receive and panel selection through DelegateUCDevice. Each device becomes a [type,
 * form] pair in formDeviceArray, with KVMALED6 forms first and CZTV forms after them, and
 * positions are computed from the hidList counts. The embedded forms, UCAbout and FormSystemInfo
 * call back through delegates for data requests, theme resets and window dragging, and all drag
 * events go through Form1_MouseDown/Move/Up. Autostart is a value under the machine-wide Run
 * registry key, mirrored in the tray menu check and in UCAbout.
 */
using System;
using System.CodeDom;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Principal;
using SOLTEVIA.Properties;
using Microsoft.Win32;
using System.Threading;
using System.IO;

namespace SOLTEVIA
{
	/// <summary>
	/// 主窗体, 无边框窗体
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region 变量

		/// <summary>
		/// 子窗体集合
		/// </summary>
		private System.Collections.ArrayList formDeviceArray = null;

		/// <summary>
		/// 启动优化
		/// </summary>
		private bool kaiji = false;

		/// <summary>
		/// 鼠标移动变量
		/// </summary>
		private bool isMouseDown = false;
		/// <summary>
		/// Holds the negated grab offset set in Form1_MouseDown, so Form1_MouseMove can add it to
		/// the cursor's screen position to get the new window location.
		/// </summary>
		private Point _mousePoint = new Point();


		/// <summary>
		/// 当前显示设备子窗体
		/// </summary>
		private int nowFormDevice = 0;
		/// <summary>
		/// Index into formCZTVArray of the RGB panel last shown by ShowDeviceEvent mode 2, so that
		/// HideDeviceEvent hides the same one.
		/// </summary>
		private int nowFormDeviceRGB = 0;

		/// <summary>
		/// 菜单点击变量 0关于, 1设备面板
		/// </summary>
		private int myMode = 1;

		/// <summary>
		/// Timer计数
		/// </summary>
		private int timerCount=0;

        /// <summary>
        /// Single UI-thread timer; its Tick runs Timer_Form_event, so panel refreshes and color
        /// steps never overlap with other UI handlers.
        /// </summary>
        private System.Windows.Forms.Timer m_timer;

		/// <summary>
		/// Starts at MyColorVal with G and B at 0, which is the same value the handler of the first
		/// color item sets; the designer marks that item as checked at startup.
		/// </summary>
		private byte myR = MyColorVal;
		private byte myG = 0;
		private byte myB = 0;
		//显示颜色值
		private const byte MyColorVal = 128;
		//颜色渐变步数
		private const byte RGB_COLORFUL_TIMER = 28;

		/// <summary>
		/// 是否启动颜色渐变
		/// </summary>
		private bool isQCJB = false;
		/// <summary>
		/// Gradient phase, 0 to 5; each phase ramps one channel, and phase 5 wraps back to 0.
		/// </summary>
		private byte nowJianbian = 0;
		/// <summary>
		/// Step within the current gradient phase, counting 0 to RGB_COLORFUL_TIMER; reaching 28
		/// ends the phase.
		/// </summary>
		private byte nowJianbianTimer = 0;
		/// <summary>
		/// Indices into isOnOff for segments a to g of three seven-segment digits; GetVal writes
		/// the LED2 and LED3 groups.
		/// </summary>
		private const int LED1A = 18;
		private const int LED1B = 17;
		private const int LED1C = 21;
		private const int LED1D = 22;
		private const int LED1E = 23;
		private const int LED1F = 19;
		private const int LED1G = 20;
		private const int LED2A = 10;
		private const int LED2B = 9;
		private const int LED2C = 13;
		private const int LED2D = 14;
		private const int LED2E = 15;
		private const int LED2F = 11;
		private const int LED2G = 12;
		private const int LED3A = 3;
		private const int LED3B = 2;
		private const int LED3C = 6;
		private const int LED3D = 7;
		private const int LED3E = 8;
		private const int LED3F = 4;
		private const int LED3G = 5;
		/// <summary>
		/// Sizes isOnOff to 24 entries, so the highest segment index, 23, still fits.
		/// </summary>
		private const byte LedAllCount = 24;
		private byte nowMode = 0;
		private byte nowSubMode = 0;
		private byte nowTempMode = 0;
		private byte nowModeTimer = 0;
		private bool[] isOnOff = new bool[LedAllCount];
		private bool isToTimer = false;

		/// <summary>
		/// Holds CZTV.FormCZTV objects directly, not [type, form] pairs; the exit handler,
		/// ResetFormCZTV, HideDeviceEvent, ShowDeviceEvent mode 2 and UpSystemInfo all walk or
		/// index it.
		/// </summary>
		private System.Collections.ArrayList formCZTVArray = null;
		private int formCZTVRgbArrayCount = 0;
		private int formCZTVSpiArrayCount = 0;

		/// <summary>
		/// 开机状态
		/// </summary>
		private bool myPowerMode = false;

		private int oneTimerCount = 0;

		/// <summary>
		/// 系统信息
		/// </summary>
		public static int CPUUsage = 0;
		public static float CPUTemp = 0f;
		public static string CPUFrequency = "0";
		public static int GPUUsage = 0;
		public static float GPUTemp = 0f;
		public static string GPUFrequency = "0";
		public static bool isXiping = false;

		/// <summary>
		/// 启动窗体
		/// </summary>
		public static FormStart formStart = null;

		/// <summary>
		/// 系统状态窗体
		/// </summary>
		public static FormSystemInfo formSystemInfo = null;
		#endregion

		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public Form1()
		{
			// Must run first: every later step touches designer-created controls such as ucAbout1,
			// contextMenuStrip1 and ucDevice1.
			InitializeComponent();
            
			this.ClearButtonBorder();
			this.CheckDirectoryExist();
			// Resume sets myPowerMode to true and Suspend sets it to false; see
			// OnPowerModeChanged.
			SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(this.OnPowerModeChanged);
			//开机自启动
			this.KaijiQidong();

			// Runs after KaijiQidong and before the device scan. It wires DelegateUCDevice and
			// creates Form1.formSystemInfo, which Form1_Activated, Form1_FormClosing and
			// DelegateFormKVMALED6 dereference without a null check.
			this.InitializeForm();

			//子窗体参数
			formDeviceArray = new ArrayList();
			// Both lists must exist before the timer starts, because Timer_Form_event and the
			// delegate callbacks index them.
			formCZTVArray = new ArrayList();

			//定时器
            m_timer = new System.Windows.Forms.Timer();
			// Tick is wired before Enabled is set, so no tick can fire without a handler.
			m_timer.Tick += new System.EventHandler(this.Timer_event);
			m_timer.Enabled = true;
			// The timer ticks about every 15 ms. Enabling and then stopping leaves it created but
			// idle until the first device scan below has filled the device lists.
			m_timer.Interval = 15;
			m_timer.Stop();

			//启动窗体
			Form1.formStart = new FormStart();
			// Show followed by Hide creates the window while leaving it hidden. Sleep(1) only
			// yields the thread briefly and does not pump messages.
			Form1.formStart.Show();
			Thread.Sleep(1);
			Form1.formStart.Hide();

			//扫描设备
			ucDevice1.Scan_UsbHid(true);

			//开启定时器
			m_timer.Start();
		}
        
        /// <summary>
        /// 系统电源状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            // StatusChange and any other mode leave myPowerMode unchanged.
            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.Resume:
                    myPowerMode = true;
                    break;
                case Microsoft.Win32.PowerModes.StatusChange:
                    break;
                case Microsoft.Win32.PowerModes.Suspend:
                    myPowerMode = false;
                    break;
            }
        }
        protected override void WndProc(ref Message m)
        {
            // Message 0x0219 arrives on every device-node change, so each plug or unplug triggers
            // a full rescan. Exceptions from the scan are swallowed so the message still reaches
            // the base handler.
            try
            {
                //设备插拔 (WM_DEVICECHANGE 0x0219, DBT_DEVNODES_CHANGED 7)
                if (m.Msg == 0x0219 && m.WParam.ToInt32() == 7)
                {
                    ucDevice1.Scan_UsbHid(true);
                }
            }
            catch
            {
            }

            // Always called, so the form keeps its default message handling.
            base.WndProc(ref m);
        }
		#endregion

		#region 窗体上的控件事件
		/// <summary>
		/// 窗体事件, 启动完成后执行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_Shown(object sender, System.EventArgs e)
		{
			// Both branches end the same way, with the form hidden and only the tray icon visible;
			// kaiji only records that Shown has run once.
			if (!this.kaiji)
			{
				this.kaiji = true;

				this.mainNotifyIcon.Visible = true;//显示托盘图标
				//隐藏图标显示
				this.Hide();
			}
			else
			{
				this.mainNotifyIcon.Visible = true;//显示托盘图标
				//隐藏图标显示
				this.Hide();
			}
		}
		/// <summary>
		/// 获得焦点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_Activated(object sender, System.EventArgs e)
		{
			// Restores the tray icon if it was hidden, so the app stays reachable after the window
			// is dismissed again.
			if (!mainNotifyIcon.Visible)
			{
				mainNotifyIcon.Visible = true;
			}

			// Hides the system-info window whenever the main window is activated.
			if (Form1.formSystemInfo.Visible)
			{
				Form1.formSystemInfo.Hide();
			}
		}
		/// <summary>
		/// 托盘图标事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mainNotifyIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A left click toggles the window; a right click opens contextMenuStrip1, which the
			// designer assigned to the icon.
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (this.Visible)
				{
					this.Hide();
				}
				else
				{
					this.Show();
				}

			}
		}
		/// <summary>
		/// 退出程序
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 退出ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//退出主程序
			for (int i = 0; i < formCZTVArray.Count; i++)
			{
				// Gives each RGB panel's formJP its double-click handler, with null arguments,
				// before the process ends.
				CZTV.FormCZTV myFormCZTV = (CZTV.FormCZTV)formCZTVArray[i];
				myFormCZTV.formJP.FormScreenshot_DoubleClick(null, null);
			}

			// Close raises FormClosing, which stops the timer and closes ucDevice1 and
			// formSystemInfo. Environment.Exit then ends the process even if worker threads, such
			// as the one started by FormSystemInfo.ThreadStart, are still running.
			this.Close();
			this.Dispose();
			System.Environment.Exit(0);
		}
		/// <summary>
		/// 开机启动点击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 随系统启动ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Items[0] is the autostart item, by the designer's AddRange order; the check mark
			// flips first, then the registry is written to match.
			if (((ToolStripMenuItem)this.contextMenuStrip1.Items[0]).Checked)
			{
				((ToolStripMenuItem)this.contextMenuStrip1.Items[0]).Checked = false;
				KaijiQidongSet(false);
			}
			else
			{
				((ToolStripMenuItem)this.contextMenuStrip1.Items[0]).Checked = true;
				KaijiQidongSet(true);
			}
		}
		/// <summary>
		/// buttonPower点击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonPower_Click(object sender, System.EventArgs e)
		{
			// Only hides to the tray. Every Form_Exit command from child forms routes here, so
			// "exit" from a panel never ends the process.
			this.Hide();
		}
		/// <summary>
		/// 按钮关闭悬浮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonPower_MouseEnter(object sender, System.EventArgs e)
		{
			this.buttonPower.BackgroundImage = (global::SOLTEVIA.Properties.Resources.Alogout选中);
		}
		/// <summary>
		/// 按钮关闭离开事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonPower_MouseLeave(object sender, System.EventArgs e)
		{
			this.buttonPower.BackgroundImage = (global::SOLTEVIA.Properties.Resources.Alogout默认);
		}
		/// <summary>
		/// 帮助按钮点击, 打开说明文档
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens Connect.pdf from the executable's folder through the shell's default
				// handler; a missing file or handler is silently ignored.
				Process.Start(Application.StartupPath + "\\Connect.pdf");
			}
			catch
			{
			}
		}
		/// <summary>
		/// 鼠标按下移动窗体事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Negating the click point gives the offset to add to the cursor later. Example:
				// clicking at (50,30) stores (-50,-30), so the same point stays under the cursor
				// while dragging.
				int myMouseDown = -e.X;
				int myMouseDown2 = -e.Y;
				// A null sender marks an event forwarded from a child. 180 is the x position of
				// ucAbout1 and the width of ucDevice1 in the designer layout, so the extra shift
				// turns coordinates relative to that column into form coordinates.
				if (sender == null) myMouseDown -= 180;
				_mousePoint = new Point(myMouseDown, myMouseDown2);
				isMouseDown = true;
			}
		}
		/// <summary>
		/// 鼠标移动窗体事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isMouseDown)
			{
				// Uses the screen cursor position rather than e, so forwarded events work whatever
				// control their coordinates refer to.
				Point mouseSet = Control.MousePosition;
				mouseSet.Offset(_mousePoint.X, _mousePoint.Y);
				Location = mouseSet;
			}
		}
		/// <summary>
		/// 鼠标弹起结束窗体事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Clearing the flag ends dragging; MouseMove ignores movement until the next
				// left-button press.
				isMouseDown = false;
				if (!_mousePoint.IsEmpty)
				{

				}
			}
		}
		/// <summary>
		/// 窗体关闭执行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Stops ticks before the devices are closed, so no Timer_Form_event runs against
			// closed devices.
			if (m_timer != null)
			{
				m_timer.Stop();
				m_timer.Dispose();
			}

			this.ucDevice1.UCDeviceClose();
			Form1.formSystemInfo.FormSystemInfoClose();
		}

		#endregion

		#region 其他方法

		/// <summary>
		/// 初始化Form样式
		/// </summary>
		private void InitializeForm()
		{
			// Child controls report through these delegates: UCDevice to DelegateUCDevice, UCAbout
			// to DelegateUCAbout.
			ucDevice1.delegateUcDevice = new UCDevice.delegateUCDevice(this.DelegateUCDevice);
			ucAbout1.ucAbout = new UCAbout.delegateUCAbout(this.DelegateUCAbout);

			//系统状态
			Form1.formSystemInfo = new FormSystemInfo();
			// The worker thread is started before the window is shown and hidden. upDateInfo is
			// assigned last, so UpSystemInfo is connected only after the window has been created.
			Form1.formSystemInfo.ThreadStart();
			Form1.formSystemInfo.Show();
			Thread.Sleep(1);
			Form1.formSystemInfo.Hide();
			Form1.formSystemInfo.upDateInfo = new FormSystemInfo.delegate_SystemInfo(this.UpSystemInfo);
		}
		/// <summary>
		/// 创建目录
		/// </summary>
		private void CheckDirectoryExist()
		{
			// Creates the Data folder under the executable's directory when it is missing; an
			// existing folder is left as is.
			if (!Directory.Exists(Application.StartupPath + @"\Data"))
			{
				Directory.CreateDirectory(Application.StartupPath + @"\Data");
			}
		}
        /// <summary>
        /// 开启启动设定
        /// </summary>
        private void KaijiQidong()
        {
            // Compares against the full path of the running executable, so moving the executable
            // changes whether the stored value matches.
            String path = Application.ExecutablePath;
            RegistryKey r_local = Registry.LocalMachine;
            // CreateSubKey opens the Run key for writing, creating it if absent; writing under
            // HKLM needs administrative rights.
            RegistryKey key2 = r_local.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            //略去异常处理
            string oldValue = ((string)key2.GetValue("H01V2"));
            // If no value exists yet, autostart is turned on by default and both the UCAbout
            // button and the menu item are set to checked.
            if (oldValue == null)
            {
                key2.SetValue("H01V2", path);
                this.ucAbout1.Button1_Set(true);
                ((ToolStripMenuItem)this.contextMenuStrip1.Items[0]).Checked = true;
            }
            else
            {
                // H01V2.config next to the executable decides whether an existing value is
                // respected. Without that file, the value is overwritten with the current path and
                // autostart shows as on.
                bool bl = File.Exists(Application.StartupPath + "\\H01V2.config");
                if (bl)
                {
                    // With the config present, autostart shows as on only if the stored path
                    // equals this executable. Example: after KaijiQidongSet(false) stores "", the
                    // next start shows it as off.
                    if (!oldValue.Equals(path))
                    {
                        this.ucAbout1.Button1_Set(false);
                        ((ToolStripMenuItem)this.contextMenuStrip1.Items[0]).Checked = false;
                    }
                    else
                    {
                        this.ucAbout1.Button1_Set(true);
                        ((ToolStripMenuItem)this.contextMenuStrip1.Items[0]).Checked = true;
                    }
                }
                else
                {
                    key2.SetValue("H01V2", path);
                    this.ucAbout1.Button1_Set(true);
                    ((ToolStripMenuItem)this.contextMenuStrip1.Items[0]).Checked = true;
                }
            }
            // The subkey and the root key are both closed before returning.
            key2.Close();
            r_local.Close();
        }
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="bl"></param>
        private void KaijiQidongSet(bool bl)
        {
            String path = Application.ExecutablePath;
            RegistryKey r_local = Registry.LocalMachine;

            RegistryKey key2 = r_local.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            //略去异常处理
            string oldValue = ((string)key2.GetValue("H01V2"));
            // A missing value is always created with the current path, even when bl is false, and
            // the UCAbout button is set on.
            if (oldValue == null)
            {
                key2.SetValue("H01V2", path);
                this.ucAbout1.Button1_Set(true);
            }
            else
            {
                if (bl)
                {
                    key2.SetValue("H01V2", path);
                }
                else
                {
                    // Turning autostart off stores an empty string instead of deleting the value;
                    // KaijiQidong then finds "" different from the path and shows it as off.
                    key2.SetValue("H01V2", "");
                }
            }
            key2.Close();
            r_local.Close();
        }

        /// <summary>
        /// 清除按钮边框
        /// </summary>
        private void ClearButtonBorder()
		{
			// Alpha 0 makes the flat border fully transparent, matching the designer's zero border
			// size and transparent hover colors.
			this.buttonPower.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
		}
		#endregion

		#region 菜单颜色

		/// <summary>
		/// 颜色菜单勾选
		/// </summary>
		/// <param name="index"></param>
		private void SetColorMenuChecked(int index)
		{
			// Items[1] is the color menu. Its 9 drop-down items are in designer order, so indices
			// 0 to 8 match the handlers below, and exactly one ends up checked.
			ToolStripMenuItem colorMenu = (ToolStripMenuItem)this.contextMenuStrip1.Items[1];
			for (int i = 0; i < 9; i++)
			{
				((ToolStripMenuItem)colorMenu.DropDownItems[i]).Checked = (i == index);
			}
		}

		private void 红色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			isQCJB = false;
			// A fixed color stops the gradient. Every channel is either 0 or MyColorVal (128),
			// except the second item's G of 15.
			myR = MyColorVal;
			myG = 0;
			myB = 0;
			SetColorMenuChecked(0);
		}

		private void 橙色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			isQCJB = false;
			myR = MyColorVal;
			myG = 15;
			myB = 0;
			SetColorMenuChecked(1);
		}

		private void 黄色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			isQCJB = false;
			myR = MyColorVal;
			myG = MyColorVal;
			myB = 0;
			SetColorMenuChecked(2);
		}

		private void 绿色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			isQCJB = false;
			myR = 0;
			myG = MyColorVal;
			myB = 0;
			SetColorMenuChecked(3);
		}

		private void 青色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			isQCJB = false;
			myR = 0;
			myG = MyColorVal;
			myB = MyColorVal;
			SetColorMenuChecked(4);
		}

		private void 蓝色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			isQCJB = false;
			myR = 0;
			myG = 0;
			myB = MyColorVal;
			SetColorMenuChecked(5);
		}

		private void 紫色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			isQCJB = false;
			myR = MyColorVal;
			myG = 0;
			myB = MyColorVal;
			SetColorMenuChecked(6);
		}

		private void 白色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			isQCJB = false;
			myR = MyColorVal;
			myG = MyColorVal;
			myB = MyColorVal;
			SetColorMenuChecked(7);
		}

		private void 七彩渐变ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Resets phase and step so the gradient always restarts at phase 0 with R=128, G=0.
			isQCJB = true;
			nowJianbian = 0;
			nowJianbianTimer = 0;
			SetColorMenuChecked(8);
		}
		#endregion

		#region 子窗体控制

		/// <summary>
		/// 定时器事件(子窗体定时刷新/颜色渐变)
		/// </summary>
		private void Timer_Form_event()
		{
			// Runs every tick, about every 15 ms. KVMALED6 refreshes and gradient steps happen on
			// every second tick, about 30 ms, while CZTV refreshes happen every tick.
			timerCount++;
			int i = 0;
			if (timerCount >= 2)
			{
				timerCount = 0;

				// formDeviceArray holds [type, form] pairs: the first hidList1.Count entries are
				// KVMALED6 forms, and the next hidList2.Count entries are CZTV forms.
				for (i = 0; i < this.ucDevice1.hidList1.Count; i++)
				{
					try
					{
						KVMALED6.FormKVMALED6 myFormKVMALED6 = (KVMALED6.FormKVMALED6)((ArrayList)formDeviceArray[i])[1];
						myFormKVMALED6.MyTimer_Event();
					}
					catch
					{
						// Returns from the whole method on the first failing cast or refresh, so
						// that tick skips the gradient step and the CZTV refreshes.
						return;
					}
				}

				// Six phases of 28 steps plus one switch tick each make 174 updates, about 5.2 s
				// per full cycle at the nominal 30 ms gate.
				if (isQCJB)
				{
					if (nowJianbian == 0)
					{
						// A ramp value is (28 - step) * 128 / 28 in int arithmetic, at most 3584
						// before the division, so the byte cast never overflows. Example: step 0
						// gives 128, and step 27 gives 4.
						if (nowJianbianTimer < RGB_COLORFUL_TIMER)
						{
							myR = MyColorVal;
							myG = 0;
							myB = (byte)((RGB_COLORFUL_TIMER - nowJianbianTimer) * MyColorVal / RGB_COLORFUL_TIMER);
							nowJianbianTimer++;
						}
						else
						{
							// The switch tick writes the phase's end color exactly (B=0), because
							// the ramp stops one step short.
							nowJianbianTimer = 0;
							nowJianbian = 1;

							myR = MyColorVal;
							myG = 0;
							myB = 0;
						}
					}
					else if (nowJianbian == 1)
					{
						if (nowJianbianTimer < RGB_COLORFUL_TIMER)
						{
							myR = MyColorVal;
							// A rising ramp is step * 128 / 28: 0 at step 0 and 123 at step 27,
							// then exactly 128 on the switch tick.
							myG = (byte)(nowJianbianTimer * MyColorVal / RGB_COLORFUL_TIMER);
							myB = 0;
							nowJianbianTimer++;
						}
						else
						{
							nowJianbianTimer = 0;
							nowJianbian = 2;

							myR = MyColorVal;
							myG = MyColorVal;
							myB = 0;
						}
					}
					else if (nowJianbian == 2)
					{
						if (nowJianbianTimer < RGB_COLORFUL_TIMER)
						{
							// Phase 2 lowers R with G held at 128. Phases 3 to 5 raise B, lower G,
							// then raise R, reaching R=B=128 before wrapping to phase 0.
							myR = (byte)((RGB_COLORFUL_TIMER - nowJianbianTimer) * MyColorVal / RGB_COLORFUL_TIMER);
							myG = MyColorVal;
							myB = 0;
							nowJianbianTimer++;
						}
						else
						{
							nowJianbianTimer = 0;
							nowJianbian = 3;

							myR = 0;
							myG = MyColorVal;
							myB = 0;
						}
					}
					else if (nowJianbian == 3)
					{
						if (nowJianbianTimer < RGB_COLORFUL_TIMER)
						{
							myG = MyColorVal;
							myB = (byte)(nowJianbianTimer * MyColorVal / RGB_COLORFUL_TIMER);
							myR = 0;
							nowJianbianTimer++;
						}
						else
						{
							nowJianbianTimer = 0;
							nowJianbian = 4;

							myB = MyColorVal;
							myG = MyColorVal;
							myR = 0;
						}
					}
					else if (nowJianbian == 4)
					{
						if (nowJianbianTimer < RGB_COLORFUL_TIMER)
						{
							myG = (byte)((RGB_COLORFUL_TIMER - nowJianbianTimer) * MyColorVal / RGB_COLORFUL_TIMER);
							myB = MyColorVal;
							myR = 0;
							nowJianbianTimer++;
						}
						else
						{
							nowJianbianTimer = 0;
							nowJianbian = 5;
							myG = 0;
							myB = MyColorVal;
							myR = 0;
						}
					}
					else if (nowJianbian == 5)
					{
						if (nowJianbianTimer < RGB_COLORFUL_TIMER)
						{
							myB = MyColorVal;
							myR = (byte)(nowJianbianTimer * MyColorVal / RGB_COLORFUL_TIMER);
							myG = 0;
							nowJianbianTimer++;
						}
						else
						{
							// Wrapping to phase 0 with B still at 128 lets phase 0 start by
							// lowering B from 128 without a jump.
							nowJianbianTimer = 0;
							nowJianbian = 0;
							myB = MyColorVal;
							myR = MyColorVal;
							myG = 0;
						}
					}
				}
			}
			// CZTV forms start right after the KVMALED6 slice, so the index begins at
			// hidList1.Count.
			i = this.ucDevice1.hidList1.Count;
			for (int j = 0; j < this.ucDevice1.hidList2.Count; j++)
			{
				try
				{
					CZTV.FormCZTV myForm = (CZTV.FormCZTV)((ArrayList)formDeviceArray[i])[1];
					myForm.Timer_event();
				}
				catch
				{
					// Stops the CZTV refresh at the first failure; the rest of this method has
					// already run.
					break;
				}
				i++;
			}
		}

		/// <summary>
		/// 定时器事件
		/// </summary>
		private void Timer_event(object sender, System.EventArgs e)
		{
			// The timer's only work is Timer_Form_event.
			Timer_Form_event();
		}

		/// <summary>
		/// 生成主窗体传回来的数据(需传入窗体号)
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="info"></param>
		/// <param name="data"></param>
		/// <param name="form"></param>
		private void DelegateFormKVMALED6(int cmd, object info, object data, object form)
		{
			// info and data are passed through unchanged; form identifies which KVMALED6 panel
			// sent the request.
			switch (cmd)
			{
				case (int)D.FormKVMALED6_SendData:
					for (int i = 0; i < this.ucDevice1.hidList1.Count; i++)
					{
						ArrayList myArray2 = (ArrayList)formDeviceArray[i];
						// Finds the sender's device index by reference within the KVMALED6 slice;
						// if it is not there, nothing is sent.
						if (myArray2[1] == form)
						{
							// The initial bytes are all overwritten below: [0] temperature, [1]
							// usage, [2..3] power.
							byte[] mySystemData = new byte[] { 1, 26, 33, 0 };
							string mySystemInfo;
							string myVal = "";
							//占用
							mySystemInfo = Form1.formSystemInfo.GetSystemInfo(2);
							Form1.formSystemInfo.GetSystemInfoVal(mySystemInfo, 0, ref myVal);
							// Each reading is fetched by selector (2, 1, 7), and its unit suffix
							// is stripped before integer parsing. Example: "37%" becomes 37.
							mySystemData[1] = (byte)Convert.ToInt32(myVal.Replace("%", ""));
							//温度
							mySystemInfo = Form1.formSystemInfo.GetSystemInfo(1);
							Form1.formSystemInfo.GetSystemInfoVal(mySystemInfo, 0, ref myVal);
							int myValue = Convert.ToInt32(myVal.Replace("℃", ""));
							mySystemData[0] = (byte)myValue;
							//功率
							mySystemInfo = Form1.formSystemInfo.GetSystemInfo(7);
							Form1.formSystemInfo.GetSystemInfoVal(mySystemInfo, 0, ref myVal);
							myValue = Convert.ToInt32(myVal.Replace("W", ""));
							mySystemData[2] = (byte)myValue;
							// Power is sent low byte first. Example: 300 W is 0x012C, so [2]=44
							// and [3]=1.
							mySystemData[3] = (byte)(myValue >> 8);
							this.ucDevice1.SendDeviceData1(i, (byte[])info, mySystemData);
							// Returns after the first match, so at most one device is sent data
							// per request.
							return;
						}
					}
					break;

				#region 触发窗体移动事件
				case (int)D.FormKVMALED6_MouseDown:
					// A null sender applies the 180-pixel shift in Form1_MouseDown.
					Form1_MouseDown(null, (MouseEventArgs)data);
					break;
				case (int)D.FormKVMALED6_MouseMove:
					Form1_MouseMove(null, (MouseEventArgs)data);
					break;
				case (int)D.FormKVMALED6_MouseUp:
					Form1_MouseUp(null, (MouseEventArgs)data);
					break;
				#endregion

				case (int)D.Form_Exit:
					buttonPower_Click(null, null);
					break;
			}
		}

		private void GetVal(byte[] data)
		{
			// Report layout as read here: byte 0 mode, byte 1 displayed value, and bytes 2 and 3 a
			// little-endian count (data[3]<<8 + data[2]).
			int myMode = data[0];
			int myHours = data[1];
			int myRpm = data[3];
			myRpm = myRpm << 8;
			myRpm += data[2];

			// Entries 0 and 1 of isOnOff are always switched on.
			int myData = myHours;//load1
			isOnOff[0] = true;
			isOnOff[1] = true;
			// With the cap at 99, shi is always 0; bai is the tens digit and ge the units digit.
			// Example: 47 gives bai 4 and ge 7.
			if (myData > 99) myData = 99;
			int shi = myData / 100;
			int bai = myData % 100 / 10;
			int ge = myData % 10;

			// Standard seven-segment patterns for the tens digit, written to the LED2 group.
			// Example: 4 lights b, c, f and g.
			switch (bai)
			{
				case 0:
					// A tens digit of 0 with shi 0 blanks the whole LED2 digit, which is every
					// case under the cap; so 7 shows a blank tens digit and 7 in LED3.
					if (shi == 0)
					{
						isOnOff[LED2A] = false;
						isOnOff[LED2B] = false;
						isOnOff[LED2C] = false;
						isOnOff[LED2D] = false;
						isOnOff[LED2E] = false;
						isOnOff[LED2F] = false;
						isOnOff[LED2G] = false;
					}
					else
					{
						isOnOff[LED2A] = true;
						isOnOff[LED2B] = true;
						isOnOff[LED2C] = true;
						isOnOff[LED2D] = true;
						isOnOff[LED2E] = true;
						isOnOff[LED2F] = true;
						isOnOff[LED2G] = false;
					}
					break;
				case 1:
					isOnOff[LED2A] = false;
					isOnOff[LED2B] = true;
					isOnOff[LED2C] = true;
					isOnOff[LED2D] = false;
					isOnOff[LED2E] = false;
					isOnOff[LED2F] =false;
					isOnOff[LED2G] = false;
					break;
				case 2:
					isOnOff[LED2A] = true;
					isOnOff[LED2B] = true;
					isOnOff[LED2C] = false;
					isOnOff[LED2D] = true;
					isOnOff[LED2E] = true;
					isOnOff[LED2F] = false;
					isOnOff[LED2G] = true;
					break;
				case 3:
					isOnOff[LED2A] = true;
					isOnOff[LED2B] = true;
					isOnOff[LED2C] = true;
					isOnOff[LED2D] = true;
					isOnOff[LED2E] = false;
					isOnOff[LED2F] = false;
					isOnOff[LED2G] = true;
					break;
				case 4:
					isOnOff[LED2A] = false;
					isOnOff[LED2B] = true;
					isOnOff[LED2C] = true;
					isOnOff[LED2D] = false;
					isOnOff[LED2E] = false;
					isOnOff[LED2F] = true;
					isOnOff[LED2G] = true;
					break;
				case 5:
					isOnOff[LED2A] = true;
					isOnOff[LED2B] = false;
					isOnOff[LED2C] = true;
					isOnOff[LED2D] = true;
					isOnOff[LED2E] = false;
					isOnOff[LED2F] = true;
					isOnOff[LED2G] = true;
					break;
				case 6:
					isOnOff[LED2A] = true;
					isOnOff[LED2B] = false;
					isOnOff[LED2C] = true;
					isOnOff[LED2D] = true;
					isOnOff[LED2E] = true;
					isOnOff[LED2F] = true;
					isOnOff[LED2G] = true;
					break;
				case 7:
					isOnOff[LED2A] = true;
					isOnOff[LED2B] = true;
					isOnOff[LED2C] = true;
					isOnOff[LED2D] = false;
					isOnOff[LED2E] = false;
					isOnOff[LED2F] = false;
					isOnOff[LED2G] = false;
					break;
				case 8:
					isOnOff[LED2A] = true;
					isOnOff[LED2B] = true;
					isOnOff[LED2C] = true;
					isOnOff[LED2D] = true;
					isOnOff[LED2E] = true;
					isOnOff[LED2F] = true;
					isOnOff[LED2G] = true;
					break;
				case 9:
					isOnOff[LED2A] = true;
					isOnOff[LED2B] = true;
					isOnOff[LED2C] = true;
					isOnOff[LED2D] = true;
					isOnOff[LED2E] = false;
					isOnOff[LED2F] = true;
					isOnOff[LED2G] = true;
					break;
			}
			// Same patterns for the units digit on the LED3 group, with no blanking, so 0 still
			// shows as 0.
			switch (ge)
			{
				case 0:
					isOnOff[LED3A] = true;
					isOnOff[LED3B] = true;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = true;
					isOnOff[LED3E] = true;
					isOnOff[LED3F] = true;
					isOnOff[LED3G] = false;
					break;
				case 1:
					isOnOff[LED3A] = false;
					isOnOff[LED3B] = true;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = false;
					isOnOff[LED3E] = false;
					isOnOff[LED3F] = false;
					isOnOff[LED3G] = false;
					break;
				case 2:
					isOnOff[LED3A] = true;
					isOnOff[LED3B] = true;
					isOnOff[LED3C] = false;
					isOnOff[LED3D] = true;
					isOnOff[LED3E] = true;
					isOnOff[LED3F] = false;
					isOnOff[LED3G] = true;
					break;
				case 3:
					isOnOff[LED3A] = true;
					isOnOff[LED3B] = true;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = true;
					isOnOff[LED3E] = false;
					isOnOff[LED3F] = false;
					isOnOff[LED3G] = true;
					break;
				case 4:
					isOnOff[LED3A] = false;
					isOnOff[LED3B] = true;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = false;
					isOnOff[LED3E] = false;
					isOnOff[LED3F] = true;
					isOnOff[LED3G] = true;
					break;
				case 5:
					isOnOff[LED3A] = true;
					isOnOff[LED3B] = false;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = true;
					isOnOff[LED3E] = false;
					isOnOff[LED3F] = true;
					isOnOff[LED3G] = true;
					break;
				case 6:
					isOnOff[LED3A] = true;
					isOnOff[LED3B] = false;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = true;
					isOnOff[LED3E] = true;
					isOnOff[LED3F] = true;
					isOnOff[LED3G] = true;
					break;
				case 7:
					isOnOff[LED3A] = true;
					isOnOff[LED3B] = true;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = false;
					isOnOff[LED3E] = false;
					isOnOff[LED3F] = false;
					isOnOff[LED3G] = false;
					break;
				case 8:
					isOnOff[LED3A] = true;
					isOnOff[LED3B] = true;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = true;
					isOnOff[LED3E] = true;
					isOnOff[LED3F] = true;
					isOnOff[LED3G] = true;
					break;
				case 9:
					isOnOff[LED3A] = true;
					isOnOff[LED3B] = true;
					isOnOff[LED3C] = true;
					isOnOff[LED3D] = true;
					isOnOff[LED3E] = false;
					isOnOff[LED3F] = true;
					isOnOff[LED3G] = true;
					break;
			}
		}
		#endregion

		#region 子窗体FormCZTV通用方法

		/// <summary>
		/// 刷新(通用)
		/// </summary>
		/// <param name="form"></param>
		private void ResetFormCZTV(CZTV.FormCZTV form)
		{
			int i = 0;
			CZTV.FormCZTV myFormCZTV;
			// Every RGB panel except the caller reloads its theme.
			for (; i < formCZTVArray.Count; i++)
			{
				myFormCZTV = (CZTV.FormCZTV)formCZTVArray[i];
				if (myFormCZTV != form)
				{
					myFormCZTV.ChangeFileTheme();
				}
			}
			// Then the CZTV slice of formDeviceArray gets the same treatment. Unlike the first
			// loop, a failure here returns and skips the remaining panels.
			i = this.ucDevice1.hidList1.Count;
			for (int j = 0; j < this.ucDevice1.hidList2.Count; j++)
			{
				try
				{
					CZTV.FormCZTV myFormCZTV2 = (CZTV.FormCZTV)((ArrayList)formDeviceArray[i])[1];
					if (myFormCZTV2 != form)
					{
						myFormCZTV2.ChangeFileTheme();
					}
				}
				catch
				{
					return;
				}
				i++;
			}


		}

		/// <summary>
		/// 生成主窗体传回来的数据(需传入窗体号)
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="info"></param>
		/// <param name="data"></param>
		/// <param name="data1"></param>
		private void DelegateFormCZTV(int cmd, object info, object data, object data1)
		{
			// info carries the calling form for a reset; data carries the mouse arguments for drag
			// events.
			switch (cmd)
			{
				case (int)D.FormCZTV_Reset:
					this.ResetFormCZTV((CZTV.FormCZTV)info);
					break;

				#region 触发窗体移动事件
				case (int)D.FormCZTV_MouseDown:
					Form1_MouseDown(null, (MouseEventArgs)data);
					break;
				case (int)D.FormCZTV_MouseMove:
					Form1_MouseMove(null, (MouseEventArgs)data);
					break;
				case (int)D.FormCZTV_MouseUp:
					Form1_MouseUp(null, (MouseEventArgs)data);
					break;
				#endregion

				case (int)D.Form_Exit:
					buttonPower_Click(null, null);
					break;
			}
		}

		/// <summary>
		/// 生成主窗体传回来的数据(需传入窗体号)
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="info"></param>
		/// <param name="data"></param>
		/// <param name="data1"></param>
		private void DelegateFormCZTVHid(int cmd, object info, object data, object data1)
		{
			switch (cmd)
			{
				case (int)D.Form_HidDevice57:
				case (int)D.Form_HidDevice63:
					// Only odd counts are sent. (n - 1) / 2 gives the device index: 5 maps to
					// device 2, while 4 is dropped.
					int myDeviceCount = (int)info;
					if ((myDeviceCount % 2) == 0) break;
					myDeviceCount = (myDeviceCount - 1) / 2;
					this.ucDevice1.SendDeviceData2(myDeviceCount, (byte[])data, (int)data1);
					break;
				case (int)D.FormCZTV_Reset:
					this.ResetFormCZTV((CZTV.FormCZTV)info);
					break;

				#region 触发窗体移动事件
				case (int)D.FormCZTV_MouseDown:
					Form1_MouseDown(null, (MouseEventArgs)data);
					break;
				case (int)D.FormCZTV_MouseMove:
					Form1_MouseMove(null, (MouseEventArgs)data);
					break;
				case (int)D.FormCZTV_MouseUp:
					Form1_MouseUp(null, (MouseEventArgs)data);
					break;
				#endregion

				case (int)D.Form_Exit:
					buttonPower_Click(null, null);
					break;
			}
		}
		#endregion

		#region UC回调
		/// <summary>
		/// 隐藏设备面板(单一面板)
		/// </summary>
		private void HideDeviceEvent()
		{
			// Clamps a stale index left by removals to 0 before indexing.
			if (nowFormDevice >= this.formDeviceArray.Count) nowFormDevice = 0;
			if (this.formDeviceArray.Count>0)
			{
				ArrayList thisFormDevice = (ArrayList)formDeviceArray[this.nowFormDevice];
				if ((int)thisFormDevice[0] == (int)DeviceType.HIDNK1)
				{
					KVMALED6.FormKVMALED6 myForm = (KVMALED6.FormKVMALED6)thisFormDevice[1];
					myForm.Hide();
				}
				else if ((int)thisFormDevice[0] == (int)DeviceType.HIDCZTV)
				{
					CZTV.FormCZTV myForm = (CZTV.FormCZTV)thisFormDevice[1];
					myForm.Hide();
				}
				else if ((int)thisFormDevice[0] == (int)DeviceType.USBCZTV)
				{

				}
				else if ((int)thisFormDevice[0] == (int)DeviceType.HIDYLY)
				{

				}
			}
			// The RGB panel index is clamped the same way, so at most one device panel and one RGB
			// panel are hidden.
			if (nowFormDeviceRGB >= this.formCZTVArray.Count) nowFormDeviceRGB = 0;
			if (this.formCZTVArray.Count > 0)
			{
				CZTV.FormCZTV myForm = (CZTV.FormCZTV)formCZTVArray[nowFormDeviceRGB];
				myForm.Hide();
			}
		}

		/// <summary>
		/// 显示当前显示面板
		/// </summary>
		/// <param name="mode"></param>
		/// <param name="count"></param>
		private void ShowDeviceEvent(int mode, int count)
		{
			// Mode 1 indexes formDeviceArray and mode 2 indexes formCZTVArray; any other mode does
			// nothing.
			if (mode == 1)
			{
				ArrayList thisForm1Device = (ArrayList)formDeviceArray[count];
				if ((int)thisForm1Device[0] == (int)DeviceType.HIDNK1)
				{
					KVMALED6.FormKVMALED6 myForm = (KVMALED6.FormKVMALED6)thisForm1Device[1];
					myForm.Show();
				}
				else if ((int)thisForm1Device[0] == (int)DeviceType.HIDCZTV)
				{
					CZTV.FormCZTV myForm = (CZTV.FormCZTV)thisForm1Device[1];
					myForm.Show();
				}
				else if ((int)thisForm1Device[0] == (int)DeviceType.USBCZTV)
				{

				}
				else if ((int)thisForm1Device[0] == (int)DeviceType.HIDYLY)
				{

				}

				// The index is recorded so the next HideDeviceEvent hides this panel.
				nowFormDevice = count;
			}
			else if (mode == 2)
			{
				CZTV.FormCZTV myForm = (CZTV.FormCZTV)formCZTVArray[count];
				myForm.Show();

				nowFormDeviceRGB = count;
			}
		}
		/// <summary>
		/// 生成硬件回调的数据
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="info"></param>
		/// <param name="data"></param>
		/// <param name="name"></param>
		private void DelegateUCDevice(int cmd, object info, object data, object name)
		{
			switch (cmd)
			{
				// For removal, info is the device type and data is the device's index within its
				// own list; each type's position is offset by the counts of the lists before it.
				case (int)D.UCDevice_Remove://移除设备
				{
					int count = 0;
					ArrayList myForm = null;
					if ((int)info == (int)DeviceType.HIDNK1)
					{
						// KVMALED6 entries start at 0, so data is already the formDeviceArray
						// index.
						count = (int)data;
						myForm = (ArrayList)formDeviceArray[count];
						KVMALED6.FormKVMALED6 formKVMALED6 = (KVMALED6.FormKVMALED6)myForm[1];
						this.Controls.Remove(formKVMALED6);
						formKVMALED6.Dispose();
					}
					else if ((int)info == (int)DeviceType.HIDCZTV)
					{
						// Example: with 2 KVMALED6 devices, CZTV device 1 is at position 3.
						count = this.ucDevice1.hidList1.Count + (int)data;
						myForm = (ArrayList)formDeviceArray[count];
						CZTV.FormCZTV formCZTV = (CZTV.FormCZTV)myForm[1];
						this.Controls.Remove(formCZTV);
						formCZTV.Dispose();
						// Renumbers the remaining CZTV forms so that each form's myDeviceCount
						// equals its position within the CZTV slice.
						formDeviceArray.Remove(myForm);
						//重置设备编号
						for (int i = this.ucDevice1.hidList1.Count; i < this.ucDevice1.hidList1.Count + this.ucDevice1.hidList2.Count; i++)
						{
							((CZTV.FormCZTV)((ArrayList)formDeviceArray[i])[1]).myDeviceCount = i - this.ucDevice1.hidList1.Count;
						}
					}
					else if ((int)info == (int)DeviceType.USBCZTV)
					{
						count = this.ucDevice1.hidList1.Count + this.ucDevice1.hidList2.Count + (int)data;
						myForm = (ArrayList)formDeviceArray[count];
					}
					else if ((int)info == (int)DeviceType.HIDYLY)
					{
						count = this.ucDevice1.hidList1.Count + this.ucDevice1.hidList2.Count + this.ucDevice1.hidList3.Count + (int)data;
						myForm = (ArrayList)formDeviceArray[count];
					}

					// Remove takes out the first matching entry; for the CZTV pair already removed
					// above, this finds nothing and does nothing.
					formDeviceArray.Remove(myForm);
					myForm.Clear();
					// If the visible panel was removed, the first remaining panel is shown, but
					// only in device mode (myMode 1).
					if (nowFormDevice == count)
					{
						nowFormDevice = 0;
						if (formDeviceArray.Count > 0)
						{
							if (myMode == 1)
							{
								myForm = (ArrayList)formDeviceArray[0];
								if ((int)myForm[0] == (int)DeviceType.HIDNK1)
								{
									KVMALED6.FormKVMALED6 myForm2 = (KVMALED6.FormKVMALED6)myForm[1];
									myForm2.Show();
								}
								else if ((int)myForm[0] == (int)DeviceType.HIDCZTV)
								{
									CZTV.FormCZTV myForm2 = (CZTV.FormCZTV)myForm[1];
									myForm2.Show();
								}
								else if ((int)myForm[0] == (int)DeviceType.USBCZTV)
								{

								}
								else if ((int)myForm[0] == (int)DeviceType.HIDYLY)
								{

								}
							}
						}
					}
					// With no devices left, the power button reappears over the empty background.
					if (formDeviceArray.Count == 0)
						buttonPower.Show();
					break;
				}
				case (int)D.UCDevice_Add://添加设备
					// Any addition hides the power and help buttons, because a device panel now
					// covers the content area.
					this.buttonPower.Hide();//关闭退出点击按钮
					buttonHelp.Hide();//运行
					if ((int)info == (int)DeviceType.HIDNK1)
					{
						KVMALED6.FormKVMALED6 myForm = new KVMALED6.FormKVMALED6();
						// TopLevel must be false before a Form can be added to another control's
						// Controls collection.
						myForm.TopLevel = false;
						this.Controls.Add(myForm);
						myForm.delegateForm = new KVMALED6.FormKVMALED6.delegateFormKVMALED6(this.DelegateFormKVMALED6);

						ArrayList myForm1 = new ArrayList();
						myForm1.Add(info);
						myForm1.Add(myForm);
						// Inserting at hidList1.Count puts the pair at the boundary between the
						// KVMALED6 slice and the CZTV slice.
						this.formDeviceArray.Insert(this.ucDevice1.hidList1.Count, myForm1);

						// Only the first device added is shown automatically, and only in device
						// mode.
						if (formDeviceArray.Count == 1)
						{
							if (myMode == 1)
							{
								nowFormDevice = 0;
								myForm.Show();
							}
						}
					}
					else if ((int)info == (int)DeviceType.HIDCZTV)
					{
						CZTV.FormCZTV myForm = new CZTV.FormCZTV();
						myForm.TopLevel = false;
						this.Controls.Add(myForm);
						myForm.delegateForm = new CZTV.FormCZTV.delegateFormCZTV(this.DelegateFormCZTVHid);

						ArrayList myForm1 = new ArrayList();
						myForm1.Add(info);
						myForm1.Add(myForm);
						// The pair goes at the end of the CZTV slice, which is the position that
						// DelegateUCDevice's remove branch and Timer_Form_event compute for CZTV
						// forms.
						this.formDeviceArray.Insert(this.ucDevice1.hidList1.Count + this.ucDevice1.hidList2.Count, myForm1);

						myForm.FormCZTVInit((byte)data, 3, this.ucDevice1.hidList2.Count, 95, 100, (string)name);

						this.buttonPower.Hide();//关闭退出点击按钮
						buttonHelp.Hide();//运行
						ucAbout1.Hide();
						// Adding a CZTV device switches straight to device view and shows entry 0,
						// which may be a different device.
						HideDeviceEvent();
						ShowDeviceEvent(1, 0);
					}
					else if ((int)info == (int)DeviceType.USBCZTV)
					{

					}
					else if ((int)info == (int)DeviceType.HIDYLY)
					{

					}
					break;
				case (int)D.UCDevice_Receive://收到下位机信号
					switch ((int)info)
					{
						case (int)DeviceType.HIDNK1:
							{
								// Byte 11 of the report selects the KVMALED6 panel; because that
								// slice starts at 0, it needs no offset.
								int myDevice = ((byte[])data)[11];
								ArrayList myForm1 = (ArrayList)formDeviceArray[myDevice];
								KVMALED6.FormKVMALED6 myForm = (KVMALED6.FormKVMALED6)myForm1[1];
								myForm.ReceivedDeviceData((byte[])data);
							}
							break;
						case (int)DeviceType.HIDCZTV:
							{
								int myDevice = this.ucDevice1.hidList1.Count + ((byte[])data)[11];
								ArrayList myForm1 = (ArrayList)formDeviceArray[myDevice];
							}
							break;
						case (int)DeviceType.USBCZTV:
							{
								int myDevice = this.ucDevice1.hidList1.Count + this.ucDevice1.hidList2.Count + ((byte[])data)[11];
								ArrayList myForm1 = (ArrayList)formDeviceArray[myDevice];
							}
							break;
						case (int)DeviceType.HIDYLY:
							{
								int myDevice = this.ucDevice1.hidList1.Count + this.ucDevice1.hidList2.Count + this.ucDevice1.hidList3.Count + ((byte[])data)[11];
								ArrayList myForm1 = (ArrayList)formDeviceArray[myDevice];
							}
							break;
					}
					break;
				case (int)D.UCDevice_AboutOnOff://设置面板回调
					// Mode 0 means a later removal will not show a device panel on top of the
					// about page.
					this.myMode = 0;
					this.HideDeviceEvent();
					buttonPower.Hide();//关闭退出点击按钮
					buttonHelp.Hide();//运行
					ucAbout1.Show();
					break;

				#region 触发窗体移动事件
				case (int)D.FormCZTV_MouseDown:
					// info is passed as sender, so the 180-pixel shift applies only when info is
					// null.
					Form1_MouseDown(info, (MouseEventArgs)data);
					break;
				case (int)D.FormCZTV_MouseMove:
					Form1_MouseMove(info, (MouseEventArgs)data);
					break;
				case (int)D.FormCZTV_MouseUp:
					Form1_MouseUp(info, (MouseEventArgs)data);
					break;
				#endregion

				case (int)D.UCDevice_ExitApps://退出程序
					break;
				case (int)D.UCDevice_HIDNK1:
					{
						this.myMode = 1;

						this.buttonPower.Hide();//关闭退出点击按钮
						buttonHelp.Hide();//运行
						ucAbout1.Hide();
						HideDeviceEvent();
						// info is the formDeviceArray index of the panel to show.
						ShowDeviceEvent(1, (int)info);
					}
					break;
				// Mode 0 with every panel hidden leaves only the background visible.
				case (int)D.UCDevice_USBCZTV://隐藏全部面板
					this.myMode = 0;
					HideDeviceEvent();
					this.buttonPower.Hide();//关闭退出点击按钮
					buttonHelp.Hide();//运行
					ucAbout1.Hide();
					break;
				case (int)D.UCDevice_RGB://选择RGB面板回调
					// info indexes formCZTVArray, not formDeviceArray.
					this.myMode = 0;

					this.buttonPower.Hide();//关闭退出点击按钮
					buttonHelp.Hide();//运行
					ucAbout1.Hide();
					HideDeviceEvent();
					ShowDeviceEvent(2, (int)info);
					break;
			}
		}

		/// <summary>
		/// 生成UCGX回调的数据
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="info"></param>
		/// <param name="data"></param>
		private void DelegateUCAbout(int cmd, object info, object data)
		{
			switch (cmd)
			{
				case (int)D.UCAbout_KaijiQidongSet:
					// info must be a boxed bool.
					KaijiQidongSet((bool)info);
					break;
				// Same shutdown as the tray exit item, but without calling formJP's double-click
				// handler on the RGB panels first.
				case (int)D.UCAbout_Exit:
					this.Close();
					this.Dispose();
					System.Environment.Exit(0);
					break;

				#region 触发窗体移动事件
				case (int)D.UCAbout_MouseDown:
					// A null sender gives the 180-pixel shift, which matches ucAbout1's x position
					// in the designer.
					Form1_MouseDown(null, (MouseEventArgs)data);
					break;
				case (int)D.UCAbout_MouseMove:
					Form1_MouseMove(null, (MouseEventArgs)data);
					break;
				case (int)D.UCAbout_MouseUp:
					Form1_MouseUp(null, (MouseEventArgs)data);
					break;
				#endregion

				case (int)D.Form_Exit:
					buttonPower_Click(null, null);
					break;
			}
		}

		/// <summary>
		/// 系统信息更新到窗体
		/// </summary>
		/// <param name="mode">0系统启动状态,1系统信息更新</param>
		/// <param name="val"></param>
		private void UpSystemInfo(int mode, int val, string name)
		{
			// name is passed through untouched to the panels together with val.
			switch (mode)
			{
				case 0://重启后系统再发送信息
					// A nonzero val in mode 0 refreshes UCAbout and sets myPowerMode to true; zero
					// does nothing.
					if(val==0)
					{

					}
					else
					{
						this.ucAbout1.UpdateMyInfo();
						myPowerMode = true;
					}
					break;
				case (int)SystemInfoEvent.SystemInfoCpuPercent:
					int i = 0;

					// Sends the CPU reading to every RGB panel and to every CZTV device panel.
					for (; i < formCZTVArray.Count; i++)
					{
						CZTV.FormCZTV myFormCZTV = (CZTV.FormCZTV)formCZTVArray[i];
						myFormCZTV.Set_M1_M6(val,name);
					}

					int j = this.ucDevice1.hidList1.Count;
					for (int k = 0; k < this.ucDevice1.hidList2.Count; k++)
					{
						// Failures are swallowed per panel and the loop continues, unlike
						// ResetFormCZTV, which stops at the first one.
						try
						{
							CZTV.FormCZTV myFormCZTV2 = (CZTV.FormCZTV)((ArrayList)formDeviceArray[j])[1];
							myFormCZTV2.Set_M1_M6(val, name);
						}
						catch
						{
						}
						j++;
					}
					break;
				case (int)SystemInfoEvent.SystemInfoCpuTemperature:
					
					break;
			}
		}
		#endregion
	}
}
