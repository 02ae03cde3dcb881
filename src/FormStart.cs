using System.Windows.Forms;

namespace SOLTEVIA
{
	/// <summary>
	/// 启动窗体, 无边框居中显示程序名称
	/// </summary>
	public partial class FormStart : Form
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public FormStart()
		{
			InitializeComponent();
		}
	}
}
