/*
 * Integer codes shared by the panels and their owner: D selects the callback command, DeviceType
 * tags opened HID devices, and SystemInfoEvent names sensor readings.
 */
namespace SOLTEVIA
{
	/// <summary>
	/// 委托命令
	/// </summary>
	enum D
	{
		/// <summary>
		/// Later members count up from here, so inserting or reordering shifts every later command
		/// value.
		/// </summary>
		UCDevice_Add = 1,
		UCDevice_Remove,
		UCDevice_Receive,
		UCDevice_HIDNK1,
		UCDevice_USBCZTV,
		UCDevice_RGB,
		UCDevice_AboutOnOff,
		UCDevice_ExitApps,
		UCAbout_KaijiQidongSet,
		UCAbout_Exit,
		UCAbout_MouseDown,
		UCAbout_MouseMove,
		UCAbout_MouseUp,
		FormKVMALED6_SendData,
		FormKVMALED6_MouseDown,
		FormKVMALED6_MouseMove,
		FormKVMALED6_MouseUp,
		FormCZTV_Reset,
		FormCZTV_MouseDown,
		FormCZTV_MouseMove,
		FormCZTV_MouseUp,
		Form_HidDevice57,
		Form_HidDevice63,
		Form_Exit
	}

	/// <summary>
	/// 设备类型
	/// </summary>
	enum DeviceType
	{
		HIDNK1,
		HIDCZTV,
		USBCZTV,
		HIDYLY
	}

	/// <summary>
	/// 系统信息事件(0 为系统启动状态)
	/// </summary>
	enum SystemInfoEvent
	{
		SystemInfoCpuPercent = 1,
		SystemInfoCpuTemperature
	}
}
