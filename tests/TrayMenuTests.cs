using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using SOLTEVIA.StandIn;
using Xunit;

namespace SOLTEVIA.Tests
{
	/// <summary>
	/// 托盘图标与菜单
	/// </summary>
	public class TrayMenuTests
	{
		private const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

		/// <summary>
		/// 从托盘菜单关闭随系统启动后再次启动: 注册表值为空, 菜单项未勾选
		/// </summary>
		[Fact]
		public void StartWithSystemStaysOffAfterRestart()
		{
			// Clears any existing value to give a known starting state; passing false means no
			// error if the value is absent. Writing under HKLM needs administrator rights.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RunKey))
			{
				key.DeleteValue("H01V2", false);
			}
			// 程序的 H01V2.config 放在可执行文件旁; 测试宿主不在测试输出目录中运行
			string config = Path.Combine(Application.StartupPath, "H01V2.config");
			// Records whether this test placed the config, so finally deletes only a copy it made
			// and never a file already there.
			bool isPlaced = !File.Exists(config);
			if (isPlaced)
			{
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "H01V2.config"), config);
			}
			Form1 form = TestHelper.Start(new StandInDeviceList());
			ToolStripMenuItem item = (ToolStripMenuItem)TestHelper.Field<ContextMenuStrip>(form, "contextMenuStrip1").Items[0];
			Assert.True(item.Checked);
			// Turns the option off, then closes and restarts the form so the check below sees what
			// persisted across a restart.
			item.PerformClick();
			form.Close();

			form = TestHelper.Start(new StandInDeviceList());
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RunKey))
				{
					// An empty string is expected rather than a missing value.
					Assert.Equal("", key.GetValue("H01V2"));
				}
				Assert.False(((ToolStripMenuItem)TestHelper.Field<ContextMenuStrip>(form, "contextMenuStrip1").Items[0]).Checked);
			}
			finally
			{
				form.Close();
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RunKey))
				{
					key.DeleteValue("H01V2", false);
				}
				if (isPlaced)
				{
					File.Delete(config);
				}
			}
		}

		/// <summary>
		/// 七彩渐变之后选蓝色: 只有蓝色勾选
		/// </summary>
		[Fact]
		public void ColourMenuChecksOnlyTheLastChoice()
		{
			Form1 form = TestHelper.Start(new StandInDeviceList());
			try
			{
				ToolStripMenuItem colours = (ToolStripMenuItem)TestHelper.Field<ContextMenuStrip>(form, "contextMenuStrip1").Items[1];
				// Item 8 is the colour gradient and item 5 is blue. The loop then checks all nine
				// items, so exactly index 5 must stay checked.
				colours.DropDownItems[8].PerformClick();
				colours.DropDownItems[5].PerformClick();
				Assert.Equal("蓝色", colours.DropDownItems[5].Text);
				for (int i = 0; i < 9; i++)
				{
					Assert.Equal(i == 5, ((ToolStripMenuItem)colours.DropDownItems[i]).Checked);
				}
			}
			finally
			{
				form.Close();
			}
		}

		/// <summary>
		/// 左键单击托盘图标显示隐藏的窗口, 再次单击隐藏
		/// </summary>
		[Fact]
		public void TrayLeftClickShowsAndHidesTheWindow()
		{
			Form1 form = TestHelper.Start(new StandInDeviceList());
			try
			{
				MethodInfo click = typeof(Form1).GetMethod("mainNotifyIcon_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
				object[] left = new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) };
				// The form hides itself after Show, so the test waits until it is hidden before
				// the first click. The handler is called with a null sender and a left-button
				// event.
				TestHelper.Pump(() => !form.Visible);
				click.Invoke(form, left);
				Assert.True(form.Visible);
				click.Invoke(form, left);
				Assert.False(form.Visible);
			}
			finally
			{
				form.Close();
			}
		}
	}
}
