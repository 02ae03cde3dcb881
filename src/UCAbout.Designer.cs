namespace SOLTEVIA
{
	partial class UCAbout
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
			this.labelInfo = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.ForeColor = System.Drawing.Color.White;
			this.labelInfo.Location = new System.Drawing.Point(40, 40);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(400, 24);
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.ForeColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(40, 100);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(160, 40);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonExit.ForeColor = System.Drawing.Color.White;
			this.buttonExit.Location = new System.Drawing.Point(40, 160);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(160, 40);
			this.buttonExit.Text = "退出程序";
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.ForeColor = System.Drawing.Color.White;
			this.buttonClose.Location = new System.Drawing.Point(1212, 24);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(40, 40);
			this.buttonClose.Text = "×";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// UCAbout
			// 
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonClose);
			this.Name = "UCAbout";
			this.Size = new System.Drawing.Size(1274, 800);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UCAbout_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCAbout_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UCAbout_MouseUp);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.Button buttonClose;
	}
}
