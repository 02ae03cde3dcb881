namespace SOLTEVIA
{
	partial class UCDevice
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonAbout = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.ForeColor = System.Drawing.Color.White;
			this.labelTitle.Location = new System.Drawing.Point(10, 20);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(160, 24);
			this.labelTitle.Text = "设备列表";
			// 
			// buttonAbout
			// 
			this.buttonAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAbout.ForeColor = System.Drawing.Color.White;
			this.buttonAbout.Location = new System.Drawing.Point(10, 740);
			this.buttonAbout.Name = "buttonAbout";
			this.buttonAbout.Size = new System.Drawing.Size(160, 40);
			this.buttonAbout.Text = "关于";
			this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
			// 
			// UCDevice
			// 
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.buttonAbout);
			this.Name = "UCDevice";
			this.Size = new System.Drawing.Size(180, 800);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UCDevice_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCDevice_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UCDevice_MouseUp);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Button buttonAbout;
	}
}
