using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace SOLTEVIA
{
	/// <summary>
	/// 系统状态窗体, 后台线程约每秒读取一次传感器
	/// </summary>
	public partial class FormSystemInfo : Form
	{
		/// <summary>
		/// 系统信息回调, mode 0 为系统启动状态, 其余为 SystemInfoEvent
		/// </summary>
		public delegate void delegate_SystemInfo(int mode, int val, string name);
		public delegate_SystemInfo upDateInfo = null;

		/// <summary>
		/// 传感器行名称
		/// </summary>
		private const string NameTemperature = "CPU温度";
		private const string NameUsage = "CPU占用";
		private const string NamePower = "CPU功率";

		/// <summary>
		/// 结束读取线程
		/// </summary>
		private ManualResetEvent myCloseEvent = new ManualResetEvent(false);

		/// <summary>
		/// 启动状态是否已发送
		/// </summary>
		private bool isStarted = false;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormSystemInfo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 启动读取线程
		/// </summary>
		public void ThreadStart()
		{
			Thread myThread = new Thread(this.ReadThread);
			myThread.IsBackground = true;
			myThread.Start();
		}

		/// <summary>
		/// 结束读取线程
		/// </summary>
		public void FormSystemInfoClose()
		{
			this.myCloseEvent.Set();
		}

		/// <summary>
		/// 指标对应的行名称: 1 CPU温度, 2 CPU占用, 7 CPU功率; 没有该读数时为 ""
		/// </summary>
		/// <param name="n"></param>
		/// <returns></returns>
		public string GetSystemInfo(int n)
		{
			string name = "";
			switch (n)
			{
				case 1:
					name = NameTemperature;
					break;
				case 2:
					name = NameUsage;
					break;
				case 7:
					name = NamePower;
					break;
			}
			string val = "";
			this.GetSystemInfoVal(name, 0, ref val);
			return (val == "") ? "" : name;
		}

		/// <summary>
		/// 该名称的第 n 行(从 0 起)的值, 没有时为 ""
		/// </summary>
		/// <param name="name"></param>
		/// <param name="n"></param>
		/// <param name="val"></param>
		public void GetSystemInfoVal(string name, int n, ref string val)
		{
			val = "";
			foreach (ListViewItem item in this.listView1.Items)
			{
				if (item.Text == name && n-- == 0)
				{
					val = item.SubItems[1].Text;
					return;
				}
			}
		}

		/// <summary>
		/// 读取线程: 读取传感器, 在界面线程刷新列表并回调
		/// </summary>
		private void ReadThread()
		{
			PerformanceCounter cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
			do
			{
				int usage = (int)Math.Round(cpuCounter.NextValue());
				Hashtable readings = SensorDriver.Read();
				ArrayList rows = new ArrayList();
				if (readings.ContainsKey("temperature"))
				{
					rows.Add(new string[] { NameTemperature, readings["temperature"] + "℃" });
				}
				rows.Add(new string[] { NameUsage, usage + "%" });
				if (readings.ContainsKey("power"))
				{
					rows.Add(new string[] { NamePower, readings["power"] + "W" });
				}
				// 窗体句柄创建之前的读数不发送
				if (this.IsHandleCreated)
				{
					this.BeginInvoke(new MethodInvoker(delegate { this.UpSystemInfo(rows, usage); }));
				}
			}
			while (!this.myCloseEvent.WaitOne(1000));
		}

		/// <summary>
		/// 刷新列表, 然后回调(回调未设置时跳过)
		/// </summary>
		/// <param name="rows"></param>
		/// <param name="usage"></param>
		private void UpSystemInfo(ArrayList rows, int usage)
		{
			this.listView1.BeginUpdate();
			this.listView1.Items.Clear();
			foreach (string[] row in rows)
			{
				this.listView1.Items.Add(new ListViewItem(row));
			}
			this.listView1.EndUpdate();

			if (this.upDateInfo == null) return;
			if (!this.isStarted)
			{
				this.isStarted = true;
				this.upDateInfo(0, 1, "");
			}
			this.upDateInfo((int)SystemInfoEvent.SystemInfoCpuPercent, usage, NameUsage);
		}
	}
}
