using System;
using System.Windows.Forms;

namespace SOLTEVIA.CZTV
{
	/// <summary>
	/// 截图窗体, 双击关闭
	/// </summary>
	public partial class FormScreenshot : Form
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public FormScreenshot()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 双击关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void FormScreenshot_DoubleClick(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
