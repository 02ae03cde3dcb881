using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using HidSharp;

namespace SOLTEVIA
{
	/// <summary>
	/// 设备列表, 与 USB HID 设备的连接
	/// </summary>
	public partial class UCDevice : UserControl
	{
		/// <summary>
		/// 设备回调
		/// </summary>
		public delegate void delegateUCDevice(int cmd, object info, object data, object name);
		public delegateUCDevice delegateUcDevice = null;

		/// <summary>
		/// 设备来源(替身程序在此换成替身设备)
		/// </summary>
		public static DeviceList deviceList = DeviceList.Local;

		/// <summary>
		/// 设备的厂商号与产品号
		/// </summary>
		public const int KVMALED6VendorID = 0x1209;
		public const int KVMALED6ProductID = 0x4C36;
		public const int CZTVVendorID = 0x1209;
		public const int CZTVProductID = 0x4354;

		/// <summary>
		/// 已打开的设备(HidStream), 按发现顺序: KVMALED6, CZTV, 本程序不用
		/// </summary>
		public ArrayList hidList1 = new ArrayList();
		public ArrayList hidList2 = new ArrayList();
		public ArrayList hidList3 = new ArrayList();

		/// <summary>
		/// 设备按钮
		/// </summary>
		private ArrayList buttonArray = new ArrayList();

		/// <summary>
		/// 构造函数
		/// </summary>
		public UCDevice()
		{
			InitializeComponent();
			UCDevice.deviceList.Changed += new EventHandler<DeviceListChangedEventArgs>(this.DeviceList_Changed);
		}

		/// <summary>
		/// 扫描设备: 移除已拔出的设备, 打开新设备
		/// </summary>
		/// <param name="bl"></param>
		public void Scan_UsbHid(bool bl)
		{
			ArrayList devices = new ArrayList();
			ArrayList paths = new ArrayList();
			foreach (HidDevice device in UCDevice.deviceList.GetHidDevices())
			{
				if (this.GetDeviceType(device) >= 0)
				{
					devices.Add(device);
					paths.Add(device.DevicePath);
				}
			}

			bool isChanged = this.RemoveDevice((int)DeviceType.HIDNK1, paths);
			isChanged |= this.RemoveDevice((int)DeviceType.HIDCZTV, paths);
			ArrayList openPaths = new ArrayList();
			foreach (HidStream stream in this.GetOpenDevices())
			{
				openPaths.Add(stream.Device.DevicePath);
			}
			foreach (HidDevice device in devices)
			{
				if (!openPaths.Contains(device.DevicePath))
				{
					isChanged |= this.AddDevice(device);
				}
			}
			if (isChanged)
			{
				this.UpdateButtons();
			}
		}

		/// <summary>
		/// 向 KVMALED6 发送一个报告: 报告号 0, head, data, 补零
		/// </summary>
		/// <param name="device"></param>
		/// <param name="head"></param>
		/// <param name="data"></param>
		public void SendDeviceData1(int device, byte[] head, byte[] data)
		{
			HidStream stream = (HidStream)this.hidList1[device];
			byte[] report = new byte[stream.Device.GetMaxOutputReportLength()];
			head.CopyTo(report, 1);
			data.CopyTo(report, 1 + head.Length);
			stream.Write(report);
		}

		/// <summary>
		/// 向 CZTV 发送数据, 每个报告在报告号 0 之后带 length 字节, 最后一个补零
		/// </summary>
		/// <param name="device"></param>
		/// <param name="data"></param>
		/// <param name="length"></param>
		public void SendDeviceData2(int device, byte[] data, int length)
		{
			HidStream stream = (HidStream)this.hidList2[device];
			for (int i = 0; i < data.Length; i += length)
			{
				byte[] report = new byte[stream.Device.GetMaxOutputReportLength()];
				Array.Copy(data, i, report, 1, Math.Min(length, data.Length - i));
				stream.Write(report);
			}
		}

		/// <summary>
		/// 关闭全部设备, 读取线程随之结束
		/// </summary>
		public void UCDeviceClose()
		{
			UCDevice.deviceList.Changed -= new EventHandler<DeviceListChangedEventArgs>(this.DeviceList_Changed);
			foreach (HidStream stream in this.GetOpenDevices())
			{
				stream.Close();
			}
		}

		/// <summary>
		/// 设备类型, 不是本程序的设备时为 -1
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		private int GetDeviceType(HidDevice device)
		{
			if (device.VendorID == KVMALED6VendorID && device.ProductID == KVMALED6ProductID)
			{
				return (int)DeviceType.HIDNK1;
			}
			if (device.VendorID == CZTVVendorID && device.ProductID == CZTVProductID)
			{
				return (int)DeviceType.HIDCZTV;
			}
			return -1;
		}

		/// <summary>
		/// 该类型设备的列表
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private ArrayList GetList(int type)
		{
			return (type == (int)DeviceType.HIDNK1) ? this.hidList1 : this.hidList2;
		}

		/// <summary>
		/// 全部已打开设备, 与主窗体面板同序(hidList1, hidList2)
		/// </summary>
		/// <returns></returns>
		private ArrayList GetOpenDevices()
		{
			ArrayList streams = new ArrayList(this.hidList1);
			streams.AddRange(this.hidList2);
			return streams;
		}

		/// <summary>
		/// 打开新设备: 先通知主窗体, 再加入列表并开始读取
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		private bool AddDevice(HidDevice device)
		{
			HidStream stream;
			if (!device.TryOpen(out stream)) return false;
			stream.ReadTimeout = Timeout.Infinite;
			int type = this.GetDeviceType(device);
			this.delegateUcDevice((int)D.UCDevice_Add, type, (byte)device.ReleaseNumberBcd, device.GetProductName());
			this.GetList(type).Add(stream);

			Thread myThread = new Thread(delegate() { this.ReadThread(type, stream); });
			myThread.IsBackground = true;
			myThread.Start();
			return true;
		}

		/// <summary>
		/// 移除已拔出的设备: 先移出列表, 再通知主窗体原序号
		/// </summary>
		/// <param name="type"></param>
		/// <param name="paths"></param>
		/// <returns></returns>
		private bool RemoveDevice(int type, ArrayList paths)
		{
			ArrayList list = this.GetList(type);
			bool isChanged = false;
			for (int i = list.Count - 1; i >= 0; i--)
			{
				HidStream stream = (HidStream)list[i];
				if (!paths.Contains(stream.Device.DevicePath))
				{
					list.RemoveAt(i);
					stream.Close();
					this.delegateUcDevice((int)D.UCDevice_Remove, type, i, null);
					isChanged = true;
				}
			}
			return isChanged;
		}

		/// <summary>
		/// 读取线程: 每个输入报告交给界面线程, 设备关闭时结束
		/// </summary>
		/// <param name="type"></param>
		/// <param name="stream"></param>
		private void ReadThread(int type, HidStream stream)
		{
			byte[] buffer = new byte[stream.Device.GetMaxInputReportLength()];
			try
			{
				while (true)
				{
					stream.Read(buffer, 0, buffer.Length);
					byte[] data = (byte[])buffer.Clone();
					// 窗体句柄创建之前的报告不处理
					if (this.IsHandleCreated)
					{
						this.BeginInvoke(new MethodInvoker(delegate { this.ReceiveData(type, stream, data); }));
					}
				}
			}
			catch (Exception)
			{
				//设备已关闭
			}
		}

		/// <summary>
		/// 收到报告: 第 11 字节写入设备当前序号后交给主窗体
		/// </summary>
		/// <param name="type"></param>
		/// <param name="stream"></param>
		/// <param name="data"></param>
		private void ReceiveData(int type, HidStream stream, byte[] data)
		{
			int index = this.GetList(type).IndexOf(stream);
			// 设备已移除
			if (index < 0) return;
			data[11] = (byte)index;
			this.delegateUcDevice((int)D.UCDevice_Receive, type, data, null);
		}

		/// <summary>
		/// 设备变化(不经过 WndProc 时)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeviceList_Changed(object sender, DeviceListChangedEventArgs e)
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new MethodInvoker(delegate { this.Scan_UsbHid(true); }));
			}
		}

		/// <summary>
		/// 按设备重建按钮
		/// </summary>
		private void UpdateButtons()
		{
			foreach (Button button in this.buttonArray)
			{
				this.Controls.Remove(button);
				button.Dispose();
			}
			this.buttonArray.Clear();

			ArrayList streams = this.GetOpenDevices();
			for (int i = 0; i < streams.Count; i++)
			{
				Button button = new Button();
				button.FlatStyle = FlatStyle.Flat;
				button.ForeColor = Color.White;
				button.Location = new Point(10, 60 + i * 50);
				button.Size = new Size(160, 40);
				button.Tag = i;
				button.Text = ((HidStream)streams[i]).Device.GetProductName();
				button.Click += new EventHandler(this.buttonDevice_Click);
				this.Controls.Add(button);
				this.buttonArray.Add(button);
			}
		}

		/// <summary>
		/// 设备按钮点击, 显示该面板
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonDevice_Click(object sender, EventArgs e)
		{
			this.delegateUcDevice((int)D.UCDevice_HIDNK1, ((Button)sender).Tag, null, null);
		}

		/// <summary>
		/// 关于按钮点击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAbout_Click(object sender, EventArgs e)
		{
			this.delegateUcDevice((int)D.UCDevice_AboutOnOff, null, null, null);
		}

		/// <summary>
		/// 鼠标按下移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCDevice_MouseDown(object sender, MouseEventArgs e)
		{
			this.delegateUcDevice((int)D.FormCZTV_MouseDown, this, e, null);
		}

		/// <summary>
		/// 鼠标移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCDevice_MouseMove(object sender, MouseEventArgs e)
		{
			this.delegateUcDevice((int)D.FormCZTV_MouseMove, this, e, null);
		}

		/// <summary>
		/// 鼠标弹起结束移动
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCDevice_MouseUp(object sender, MouseEventArgs e)
		{
			this.delegateUcDevice((int)D.FormCZTV_MouseUp, this, e, null);
		}
	}
}
