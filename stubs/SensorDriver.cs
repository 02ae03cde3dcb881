// 替身(stand-in): CPU 温度与功率的传感器驱动。
// 这些机器上没有该驱动, 也没有提供它的包; 本文件编译进程序, 每次读取都重新读取
// 程序旁的 Sensors.ini(键=值, 整数), 修改后约一秒内显示。
using System;
using System.Collections;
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
		/// 读取全部读数(键 temperature, power → 整数); 文件不可读时为空, 数值不对的项略过
		/// </summary>
		/// <returns></returns>
		public static Hashtable Read()
		{
			Hashtable readings = new Hashtable();
			string[] lines;
			try
			{
				lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sensors.ini"));
			}
			catch (Exception)
			{
				return readings;
			}
			foreach (string line in lines)
			{
				string[] pair = line.Split('=');
				double val;
				if (pair.Length == 2 && double.TryParse(pair[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out val))
				{
					readings[pair[0].Trim()] = (int)Math.Round(val);
				}
			}
			return readings;
		}
	}
}
