using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace SOLTEVIA.CZTV
{
	/// <summary>
	/// CZTV 彩屏面板, 约每秒向屏幕发送一帧 JPEG
	/// </summary>
	public partial class FormCZTV : Form
	{
		/// <summary>
		/// 面板回调
		/// </summary>
		public delegate void delegateFormCZTV(int cmd, object info, object data, object data1);
		public delegateFormCZTV delegateForm = null;

		/// <summary>
		/// 屏幕在 hidList2 中的序号
		/// </summary>
		public int myDeviceCount = 0;

		/// <summary>
		/// 截图窗体
		/// </summary>
		public FormScreenshot formJP = null;

		/// <summary>
		/// 每个报告携带的字节数
		/// </summary>
		private const int ReportBytes = 63;

		/// <summary>
		/// JPEG 质量
		/// </summary>
		private int myQuality = 95;

		/// <summary>
		/// 最新的传感器读数与名称
		/// </summary>
		private int myVal = 0;
		private string myName = "";

		/// <summary>
		/// 主题背景图, 没有时为 null
		/// </summary>
		private Image myTheme = null;

		/// <summary>
		/// 上一帧的时间
		/// </summary>
		private int myTick = 0;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormCZTV()
		{
			InitializeComponent();
			this.formJP = new FormScreenshot();
			this.myTick = Environment.TickCount - 1000;
			this.ChangeFileTheme();
		}

		/// <summary>
		/// 初始化屏幕参数
		/// </summary>
		/// <param name="code">屏幕代码</param>
		/// <param name="mode"></param>
		/// <param name="count">屏幕序号</param>
		/// <param name="quality">JPEG 质量</param>
		/// <param name="level"></param>
		/// <param name="name">产品名称</param>
		public void FormCZTVInit(byte code, int mode, int count, int quality, int level, string name)
		{
			this.myDeviceCount = count;
			this.myQuality = quality;
			this.labelName.Text = name + " (" + code + ")";
		}

		/// <summary>
		/// 保存最新的传感器读数
		/// </summary>
		/// <param name="val"></param>
		/// <param name="name"></param>
		public void Set_M1_M6(int val, string name)
		{
			this.myVal = val;
			this.myName = name;
		}

		/// <summary>
		/// 重新读取主题背景图(程序目录 Data\Theme.jpg)
		/// </summary>
		public void ChangeFileTheme()
		{
			string file = Application.StartupPath + @"\Data\Theme.jpg";
			if (this.myTheme != null)
			{
				this.myTheme.Dispose();
			}
			this.myTheme = File.Exists(file) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(file))) : null;
		}

		/// <summary>
		/// 定时器事件: 约每秒绘制一帧, 编码为 JPEG 后发送
		/// </summary>
		public void Timer_event()
		{
			if (Environment.TickCount - this.myTick < 1000) return;
			this.myTick = Environment.TickCount;

			Bitmap frame = new Bitmap(320, 240);
			using (Graphics g = Graphics.FromImage(frame))
			{
				g.Clear(Color.Black);
				if (this.myTheme != null)
				{
					g.DrawImage(this.myTheme, 0, 0, 320, 240);
				}
				g.DrawString(this.myName + " " + this.myVal + "%", this.labelName.Font, Brushes.White, 10F, 100F);
			}
			byte[] jpeg;
			using (MemoryStream ms = new MemoryStream())
			{
				EncoderParameters myParameters = new EncoderParameters(1);
				myParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, this.myQuality);
				frame.Save(ms, Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid), myParameters);
				jpeg = ms.ToArray();
			}
			if (this.pictureBox1.Image != null)
			{
				this.pictureBox1.Image.Dispose();
			}
			this.pictureBox1.Image = frame;

			//数据: JPEG 长度(4 字节, 低字节在前) + JPEG
			byte[] data = new byte[4 + jpeg.Length];
			BitConverter.GetBytes(jpeg.Length).CopyTo(data, 0);
			jpeg.CopyTo(data, 4);
			this.delegateForm((int)D.Form_HidDevice63, this.myDeviceCount * 2 + 1, data, ReportBytes);
		}

		/// <summary>
		/// 鼠标按下移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormCZTV_MouseDown(object sender, MouseEventArgs e)
		{
			this.delegateForm((int)D.FormCZTV_MouseDown, this, e, null);
		}

		/// <summary>
		/// 鼠标移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormCZTV_MouseMove(object sender, MouseEventArgs e)
		{
			this.delegateForm((int)D.FormCZTV_MouseMove, this, e, null);
		}

		/// <summary>
		/// 鼠标弹起结束移动
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormCZTV_MouseUp(object sender, MouseEventArgs e)
		{
			this.delegateForm((int)D.FormCZTV_MouseUp, this, e, null);
		}
	}
}
