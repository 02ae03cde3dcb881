using System;
using System.Reflection;
using System.Windows.Forms;

namespace SOLTEVIA
{
	/// <summary>
	/// 关于/设置面板
	/// </summary>
	public partial class UCAbout : UserControl
	{
		/// <summary>
		/// 面板回调
		/// </summary>
		public delegate void delegateUCAbout(int cmd, object info, object data);
		public delegateUCAbout ucAbout = null;

		/// <summary>
		/// 随系统启动状态
		/// </summary>
		private bool isKaiji = false;

		/// <summary>
		/// 构造函数
		/// </summary>
		public UCAbout()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 显示随系统启动状态
		/// </summary>
		/// <param name="bl"></param>
		public void Button1_Set(bool bl)
		{
			this.isKaiji = bl;
			this.button1.Text = bl ? "随系统启动: 开" : "随系统启动: 关";
		}

		/// <summary>
		/// 显示程序名称与版本
		/// </summary>
		public void UpdateMyInfo()
		{
			AssemblyName myName = typeof(UCAbout).Assembly.GetName();
			this.labelInfo.Text = myName.Name + " " + myName.Version;
		}

		/// <summary>
		/// 随系统启动切换
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, EventArgs e)
		{
			this.Button1_Set(!this.isKaiji);
			this.ucAbout((int)D.UCAbout_KaijiQidongSet, this.isKaiji, null);
		}

		/// <summary>
		/// 退出程序
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonExit_Click(object sender, EventArgs e)
		{
			this.ucAbout((int)D.UCAbout_Exit, null, null);
		}

		/// <summary>
		/// 关闭窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.ucAbout((int)D.Form_Exit, null, null);
		}

		/// <summary>
		/// 鼠标按下移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCAbout_MouseDown(object sender, MouseEventArgs e)
		{
			this.ucAbout((int)D.UCAbout_MouseDown, null, e);
		}

		/// <summary>
		/// 鼠标移动窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCAbout_MouseMove(object sender, MouseEventArgs e)
		{
			this.ucAbout((int)D.UCAbout_MouseMove, null, e);
		}

		/// <summary>
		/// 鼠标弹起结束移动
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCAbout_MouseUp(object sender, MouseEventArgs e)
		{
			this.ucAbout((int)D.UCAbout_MouseUp, null, e);
		}
	}
}
