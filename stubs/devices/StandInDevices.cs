// 替身(stand-in): KVMALED6 灯控与 CZTV 彩屏这两种 USB HID 设备。
// 这些机器上没有设备; 这里用 HidSharp 的设备类型扮演它们, 替身程序与测试把列表交给 UCDevice。
// KVMALED6 约每秒发送一个请求并打印收到的应答; CZTV 把收到的报告拼成帧, 写入 cztvN.jpg。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using HidSharp;

namespace SOLTEVIA.StandIn
{
	/// <summary>
	/// 替身设备列表
	/// </summary>
	public class StandInDeviceList : DeviceList
	{
		private ArrayList devices = new ArrayList();
		private int nextNumber = 0;

		/// <summary>
		/// 插入一个设备(kvmaled6 或 cztv)
		/// </summary>
		/// <param name="kind"></param>
		/// <returns></returns>
		public StandInDevice Add(string kind)
		{
			StandInDevice device;
			lock (this.devices)
			{
				device = new StandInDevice(kind, this.nextNumber++);
				this.devices.Add(device);
			}
			Console.WriteLine("#" + device.Number + " " + kind + " 已插入");
			this.RaiseChanged();
			return device;
		}

		/// <summary>
		/// 拔出编号为 number 的设备
		/// </summary>
		/// <param name="number"></param>
		public void Remove(int number)
		{
			lock (this.devices)
			{
				foreach (StandInDevice device in this.devices)
				{
					if (device.Number == number)
					{
						this.devices.Remove(device);
						device.Unplug();
						Console.WriteLine("#" + number + " 已拔出");
						break;
					}
				}
			}
			this.RaiseChanged();
		}

		public override IEnumerable<Device> GetAllDevices()
		{
			lock (this.devices)
			{
				return (Device[])this.devices.ToArray(typeof(Device));
			}
		}

		/// <summary>
		/// Always false in this stub, unlike HidSharp, whose DeviceList reports whether Windows is
		/// still installing device drivers.
		/// </summary>
		public override bool AreDriversBeingInstalled
		{
			get { return false; }
		}
	}

	/// <summary>
	/// 替身设备
	/// </summary>
	public class StandInDevice : HidDevice
	{
		public readonly string Kind;
		public readonly int Number;

		/// <summary>
		/// 收到的最近的应答(KVMALED6)或帧(CZTV)
		/// </summary>
		public ArrayList Received = new ArrayList();

		private StandInStream stream = null;
		private Timer timer = null;
		private MemoryStream frame = null;
		private int frameLength = 0;

		public StandInDevice(string kind, int number)
		{
			if (kind != "kvmaled6" && kind != "cztv") throw new ArgumentException("kvmaled6 或 cztv", "kind");
			this.Kind = kind;
			this.Number = number;
			if (this.IsKVMALED6)
			{
				this.timer = new Timer(delegate { this.SendRequest(); }, null, 1000, 1000);
			}
		}

		private bool IsKVMALED6
		{
			get { return this.Kind == "kvmaled6"; }
		}

		/// <summary>
		/// 请求的数据头
		/// </summary>
		public byte[] Head
		{
			get { return new byte[] { 0xAA, (byte)this.Number }; }
		}

		public override string DevicePath
		{
			get { return "standin/" + this.Number; }
		}

		public override int VendorID
		{
			get { return this.IsKVMALED6 ? UCDevice.KVMALED6VendorID : UCDevice.CZTVVendorID; }
		}

		public override int ProductID
		{
			get { return this.IsKVMALED6 ? UCDevice.KVMALED6ProductID : UCDevice.CZTVProductID; }
		}

		public override int ReleaseNumberBcd
		{
			get { return 0x0100 + this.Number; }
		}

		public override string GetProductName(GetStringFlags flags)
		{
			return (this.IsKVMALED6 ? "KVMALED6 #" : "CZTV #") + this.Number;
		}

		public override string GetFileSystemName()
		{
			return this.DevicePath;
		}

		public override int GetMaxInputReportLength()
		{
			return 65;
		}

		public override int GetMaxOutputReportLength()
		{
			return this.IsKVMALED6 ? 65 : 64;
		}

		public override int GetMaxFeatureReportLength()
		{
			return 0;
		}

		protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig)
		{
			// Each open replaces the one stream that SendRequest feeds, so only the latest opened
			// stream gets input reports. With HidSharp, every open stream reads the device's
			// reports.
			this.stream = new StandInStream(this);
			return this.stream;
		}

		/// <summary>
		/// KVMALED6 发送一个请求: 报告号 0, 数据头
		/// </summary>
		public void SendRequest()
		{
			StandInStream myStream = this.stream;
			if (myStream == null) return;
			byte[] report = new byte[this.GetMaxInputReportLength()];
			this.Head.CopyTo(report, 1);
			myStream.Enqueue(report);
		}

		/// <summary>
		/// 拔出: 停止请求, 读写失败
		/// </summary>
		public void Unplug()
		{
			if (this.timer != null) this.timer.Dispose();
			if (this.stream != null) this.stream.Shut();
		}

		/// <summary>
		/// 收到一个输出报告
		/// </summary>
		/// <param name="report"></param>
		public void Receive(byte[] report)
		{
			if (this.IsKVMALED6)
			{
				Console.WriteLine("KVMALED6 #" + this.Number + ": " + report[3] + "℃ " + report[4] + "% " + (report[5] | report[6] << 8) + "W");
				this.Keep(report);
				return;
			}
			int offset = 1;
			if (this.frame == null)
			{
				this.frameLength = BitConverter.ToInt32(report, 1);
				this.frame = new MemoryStream();
				offset = 5;
			}
			this.frame.Write(report, offset, Math.Min(report.Length - offset, this.frameLength - (int)this.frame.Length));
			if (this.frame.Length == this.frameLength)
			{
				byte[] jpeg = this.frame.ToArray();
				this.frame = null;
				File.WriteAllBytes("cztv" + this.Number + ".jpg", jpeg);
				Console.WriteLine("CZTV #" + this.Number + ": cztv" + this.Number + ".jpg " + jpeg.Length + " 字节");
				this.Keep(jpeg);
			}
		}

		private void Keep(byte[] data)
		{
			lock (this.Received)
			{
				this.Received.Add(data);
				if (this.Received.Count > 100) this.Received.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// 替身设备的数据流
	/// </summary>
	class StandInStream : HidStream
	{
		private StandInDevice device;
		private Queue queue = new Queue();
		private bool closed = false;

		public StandInStream(StandInDevice device) : base(device)
		{
			this.device = device;
			this.ReadTimeout = 3000;
			this.WriteTimeout = 3000;
		}

		public override int ReadTimeout { get; set; }

		public override int WriteTimeout { get; set; }

		/// <summary>
		/// 设备送出一个输入报告
		/// </summary>
		/// <param name="report"></param>
		public void Enqueue(byte[] report)
		{
			lock (this.queue)
			{
				this.queue.Enqueue(report);
				Monitor.PulseAll(this.queue);
			}
		}

		/// <summary>
		/// 关闭: 读写失败
		/// </summary>
		public void Shut()
		{
			lock (this.queue)
			{
				this.closed = true;
				Monitor.PulseAll(this.queue);
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			lock (this.queue)
			{
				while (this.queue.Count == 0)
				{
					if (this.closed) throw new IOException("设备已关闭");
					if (!Monitor.Wait(this.queue, this.ReadTimeout)) throw new TimeoutException();
				}
				byte[] report = (byte[])this.queue.Dequeue();
				int length = Math.Min(count, report.Length);
				Array.Copy(report, 0, buffer, offset, length);
				return length;
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			// Never waits and ignores WriteTimeout: the report goes straight to Receive on the
			// caller's thread. HidSharp instead writes to the driver and can time out.
			if (this.closed) throw new IOException("设备已关闭");
			byte[] report = new byte[count];
			Array.Copy(buffer, offset, report, 0, count);
			this.device.Receive(report);
		}

		public override void GetFeature(byte[] buffer, int offset, int count)
		{
			// Feature reports always throw in this stub, unlike HidSharp, which exchanges them
			// with the device.
			throw new NotSupportedException();
		}

		public override void SetFeature(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		protected override void Dispose(bool disposing)
		{
			this.Shut();
			base.Dispose(disposing);
		}
	}
}
