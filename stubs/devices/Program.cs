// 替身程序: 用命令行列出的替身设备(kvmaled6, cztv)启动 H01V2 本身的入口。
// 标准输入的一行 +kvmaled6 或 +cztv 插入一个设备, -N 拔出编号为 N 的设备。
using System;
using System.Threading;

namespace SOLTEVIA.StandIn
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			StandInDeviceList list = new StandInDeviceList();
			foreach (string kind in args)
			{
				list.Add(kind);
			}
			UCDevice.deviceList = list;

			Thread input = new Thread(delegate()
			{
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					int number;
					if (line == "+kvmaled6" || line == "+cztv")
					{
						list.Add(line.Substring(1));
					}
					else if (line.StartsWith("-") && int.TryParse(line.Substring(1), out number))
					{
						list.Remove(number);
					}
					else
					{
						Console.WriteLine("+kvmaled6, +cztv 或 -N");
					}
				}
			});
			input.IsBackground = true;
			input.Start();

			typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
		}
	}
}
