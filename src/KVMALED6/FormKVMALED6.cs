using System.Windows.Forms;

namespace SOLTEVIA.KVMALED6
{
	/// <summary>
	/// KVMALED6 灯控面板, 应答设备的系统数据请求
	/// </summary>
	public partial class FormKVMALED6 : Form
	{
		/// <summary>
		/// 面板回调
		/// </summary>
		public delegate void delegateFormKVMALED6(int cmd, object info, object data, object form);
		public delegateFormKVMALED6 delegateForm = null;

		/// <summary>
		/// 待应答请求的数据头, 没有请求时为 null
		/// </summary>
		private byte[] myHead = null;

		/// <summary>
		/// 已应答次数
		/// </summary>
		private int myCount = 0;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormKVMALED6()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 收到设备请求: 第 1, 2 字节为应答的数据头, 第 11 字节为设备序号
		/// </summary>
		/// <param name="data"></param>
		public void ReceivedDeviceData(byte[] data)
		{
			this.myHead = new byte[] { data[1], data[2] };
			this.labelDevice.Text = "设备 " + (data[11] + 1);
		}

		/// <summary>
		/// 定时器事件: 应答一次待应答的请求
		/// </summary>
		public void MyTimer_Event()
		{
			if (this.myHead == null) return;
			byte[] head = this.myHead;
			this.myHead = null;
			this.delegateForm((int)D.FormKVMALED6_SendData, head, null, this);
			this.myCount++;
			this.labelCount.Text = "已应答 " + this.myCount + " 次";
		}

		/// <summary>
		/// 鼠标按下移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormKVMALED6_MouseDown(object sender, MouseEventArgs e)
		{
			this.delegateForm((int)D.FormKVMALED6_MouseDown, null, e, this);
		}

		/// <summary>
		/// 鼠标移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormKVMALED6_MouseMove(object sender, MouseEventArgs e)
		{
			this.delegateForm((int)D.FormKVMALED6_MouseMove, null, e, this);
		}

		/// <summary>
		/// 鼠标弹起结束移动
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormKVMALED6_MouseUp(object sender, MouseEventArgs e)
		{
			this.delegateForm((int)D.FormKVMALED6_MouseUp, null, e, this);
		}
	}
}
