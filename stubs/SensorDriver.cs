// 替身(stand-in): CPU 温度与功率的传感器驱动。
// 这些机器上没有该驱动, 也没有提供它的包; 本文件编译进程序, 每次读取都重新读取
// 程序旁的 Sensors.ini(键=值, 整数), 修改后约一秒内显示。
using System;
using System.Globalization;
using System.IO;

namespace SOLTEVIA
{
	/// <summary>
	/// 传感器驱动替身
	/// </summary>
	static class SensorDriver
	{
		/// <summary>
		/// 读取一项读数, 没有该项或文件不可读时返回 false
		/// </summary>
		/// <param name="key">temperature 或 power</param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static bool TryRead(string key, out int val)
		{
			val = 0;
			try
			{
				foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sensors.ini")))
				{
					string[] pair = line.Split('=');
					if (pair.Length == 2 && pair[0].Trim() == key)
					{
						val = (int)Math.Round(double.Parse(pair[1].Trim(), CultureInfo.InvariantCulture));
						return true;
					}
				}
			}
			catch (Exception)
			{
			}
			return false;
		}
	}
}
