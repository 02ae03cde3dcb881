using System;
using System.Collections;
using System.Drawing;
using System.IO;
using SOLTEVIA.StandIn;
using Xunit;

namespace SOLTEVIA.Tests
{
	/// <summary>
	/// 替身设备经主窗体的设备列表、系统状态与面板
	/// </summary>
	public class DeviceTests
	{
		/// <summary>
		/// 两个 KVMALED6 与一个 CZTV 得到三个面板; 拔出一个后它的面板移除, 其余照常工作
		/// </summary>
		[Fact]
		public void PanelsFollowDevicesComingAndGoing()
		{
			StandInDeviceList list = new StandInDeviceList();
			StandInDevice led0 = list.Add("kvmaled6");
			StandInDevice led1 = list.Add("kvmaled6");
			StandInDevice screen = list.Add("cztv");
			Form1 form = TestHelper.Start(list);
			try
			{
				ArrayList panels = TestHelper.Field<ArrayList>(form, "formDeviceArray");
				// Devices added before Start give one panel each, in the order they were added.
				Assert.Equal(3, panels.Count);
				Assert.IsType<KVMALED6.FormKVMALED6>(((ArrayList)panels[0])[1]);
				Assert.IsType<KVMALED6.FormKVMALED6>(((ArrayList)panels[1])[1]);
				Assert.IsType<CZTV.FormCZTV>(((ArrayList)panels[2])[1]);
				KVMALED6.FormKVMALED6 removed = (KVMALED6.FormKVMALED6)((ArrayList)panels[0])[1];

				list.Remove(led0.Number);
				// The panel goes away only after the form handles the list change, so the test
				// pumps messages instead of checking at once.
				TestHelper.Pump(() => panels.Count == 2);
				Assert.False(form.Controls.Contains(removed));
				// Counts are taken first and then must grow, which shows the remaining KVMALED6
				// and the CZTV still get answers and frames after the removal.
				int answers = led1.Received.Count;
				int frames = screen.Received.Count;
				TestHelper.Pump(() => led1.Received.Count > answers && screen.Received.Count > frames);
			}
			finally
			{
				form.Close();
			}
		}

		/// <summary>
		/// KVMALED6 的请求以它自己的数据头和系统状态显示的温度、占用、功率应答, 功率低字节在前;
		/// 第二个设备的请求只应答给第二个设备
		/// </summary>
		[Fact]
		public void KVMALED6RequestIsAnsweredWithTheSystemInfo()
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sensors.ini");
			string shipped = File.ReadAllText(file);
			// The sensor stub reads these as integers. 300 is 0x012C, which is why 0x2C followed
			// by 0x01 is expected in answer bytes 5 and 6.
			File.WriteAllText(file, "temperature=52\npower=300\n");
			StandInDeviceList list = new StandInDeviceList();
			StandInDevice led0 = list.Add("kvmaled6");
			StandInDevice led1 = list.Add("kvmaled6");
			Form1 form = TestHelper.Start(list);
			try
			{
				TestHelper.Pump(() => led0.Received.Count > 0 && led1.Received.Count > 0);
				string temperature = "";
				string power = "";
				Form1.formSystemInfo.GetSystemInfoVal(Form1.formSystemInfo.GetSystemInfo(1), 0, ref temperature);
				Form1.formSystemInfo.GetSystemInfoVal(Form1.formSystemInfo.GetSystemInfo(7), 0, ref power);
				Assert.Equal("52℃", temperature);
				Assert.Equal("300W", power);
				foreach (StandInDevice led in new StandInDevice[] { led0, led1 })
				{
					foreach (byte[] answer in led.Received.ToArray())
					{
						// Byte 0 is the report number and bytes 1–2 echo the device's head (0xAA,
						// Number). So led1's answers carry 1 in byte 2 and cannot pass as led0's.
						Assert.Equal(led.Head, new byte[] { answer[1], answer[2] });
						Assert.Equal(52, answer[3]);
						// Usage follows the real CPU load, so only its percentage range is
						// checked.
						Assert.InRange(answer[4], 0, 100);
						Assert.Equal(new byte[] { 0x2C, 0x01 }, new byte[] { answer[5], answer[6] });
					}
				}
			}
			finally
			{
				form.Close();
				File.WriteAllText(file, shipped);
			}
		}

		/// <summary>
		/// CZTV 以 63 字节一个的报告收到显示 CPU 占用的整帧 JPEG; 拔出两个屏中的第一个后,
		/// 剩下的编号为 0, 继续收到帧
		/// </summary>
		[Fact]
		public void CZTVGetsFramesAfterTheFirstScreenIsRemoved()
		{
			StandInDeviceList list = new StandInDeviceList();
			StandInDevice screen0 = list.Add("cztv");
			StandInDevice screen1 = list.Add("cztv");
			Form1 form = TestHelper.Start(list);
			try
			{
				// 占用读数到达后的一帧: 名称与数值的文字伸过屏幕中部
				string usage = "";
				// Waiting for a usage reading before counting frames makes the next frame one
				// drawn with the value present.
				TestHelper.Pump(() => { Form1.formSystemInfo.GetSystemInfoVal(Form1.formSystemInfo.GetSystemInfo(2), 0, ref usage); return usage != ""; });
				int frames = screen0.Received.Count;
				TestHelper.Pump(() => screen0.Received.Count > frames);
				// Received keeps at most 100 items, with the newest last; for a CZTV each item is
				// a whole JPEG.
				using (Bitmap frame = new Bitmap(new MemoryStream((byte[])screen0.Received[screen0.Received.Count - 1])))
				{
					Assert.Equal(new Size(320, 240), frame.Size);
					bool isText = false;
					// Scans x 160–319 and y 90–149 of the 320×240 frame for any pixel brighter
					// than 0.5, that is, text reaching past the middle.
					for (int x = 160; x < 320; x++)
					{
						for (int y = 90; y < 150; y++)
						{
							isText |= frame.GetPixel(x, y).GetBrightness() > 0.5f;
						}
					}
					Assert.True(isText);
				}

				ArrayList panels = TestHelper.Field<ArrayList>(form, "formDeviceArray");
				list.Remove(screen0.Number);
				TestHelper.Pump(() => panels.Count == 1);
				Assert.Equal(0, ((CZTV.FormCZTV)((ArrayList)panels[0])[1]).myDeviceCount);
				frames = screen1.Received.Count;
				TestHelper.Pump(() => screen1.Received.Count > frames);
			}
			finally
			{
				form.Close();
			}
		}
	}
}
