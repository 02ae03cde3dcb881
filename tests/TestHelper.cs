using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SOLTEVIA.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLTEVIA.Tests
{
	/// <summary>
	/// 测试共用: 以替身设备启动主窗体, 处理消息直到条件成立
	/// </summary>
	static class TestHelper
	{
		/// <summary>
		/// 像程序一样启动主窗体(显示后它自己隐藏到托盘)
		/// </summary>
		public static Form1 Start(StandInDeviceList list)
		{
			UCDevice.deviceList = list;
			Form1 form = new Form1();
			form.Show();
			return form;
		}

		/// <summary>
		/// 处理消息, 最多 15 秒, 直到条件成立
		/// </summary>
		public static void Pump(Func<bool> until)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// Application.DoEvents lets the form's timers and handlers run on this thread while
			// the test waits.
			while (!until() && watch.ElapsedMilliseconds < 15000)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			// The condition is checked once more after the loop, so it passes if it became true at
			// the last moment. After 15 seconds without it, the test fails here.
			Assert.True(until());
		}

		/// <summary>
		/// 读取私有字段
		/// </summary>
		public static T Field<T>(object target, string name)
		{
			// If no instance field has this name, GetField returns null and the call throws
			// NullReferenceException.
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
		}
	}
}
