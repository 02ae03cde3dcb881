namespace SOLTEVIA
{
	partial class Form1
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

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.随系统启动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.红色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.橙色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.黄色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.绿色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.青色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.蓝色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.紫色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.白色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.七彩渐变ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.退出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mainNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.buttonPower = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.ucDevice1 = new SOLTEVIA.UCDevice();
			this.ucAbout1 = new SOLTEVIA.UCAbout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.随系统启动ToolStripMenuItem,
			this.颜色ToolStripMenuItem,
			this.退出ToolStripMenuItem1});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(137, 70);
			// 
			// 随系统启动ToolStripMenuItem
			// 
			this.随系统启动ToolStripMenuItem.Checked = true;
			this.随系统启动ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.随系统启动ToolStripMenuItem.Name = "随系统启动ToolStripMenuItem";
			this.随系统启动ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.随系统启动ToolStripMenuItem.Text = "随系统启动";
			this.随系统启动ToolStripMenuItem.Click += new System.EventHandler(this.随系统启动ToolStripMenuItem_Click);
			// 
			// 颜色ToolStripMenuItem
			// 
			this.颜色ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.红色ToolStripMenuItem,
			this.橙色ToolStripMenuItem,
			this.黄色ToolStripMenuItem,
			this.绿色ToolStripMenuItem,
			this.青色ToolStripMenuItem,
			this.蓝色ToolStripMenuItem,
			this.紫色ToolStripMenuItem,
			this.白色ToolStripMenuItem,
			this.七彩渐变ToolStripMenuItem});
			this.颜色ToolStripMenuItem.Name = "颜色ToolStripMenuItem";
			this.颜色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.颜色ToolStripMenuItem.Text = "颜色";
			// 
			// 红色ToolStripMenuItem
			// 
			this.红色ToolStripMenuItem.Checked = true;
			this.红色ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.红色ToolStripMenuItem.Name = "红色ToolStripMenuItem";
			this.红色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.红色ToolStripMenuItem.Text = "红色";
			this.红色ToolStripMenuItem.Click += new System.EventHandler(this.红色ToolStripMenuItem_Click);
			// 
			// 橙色ToolStripMenuItem
			// 
			this.橙色ToolStripMenuItem.Name = "橙色ToolStripMenuItem";
			this.橙色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.橙色ToolStripMenuItem.Text = "橙色";
			this.橙色ToolStripMenuItem.Click += new System.EventHandler(this.橙色ToolStripMenuItem_Click);
			// 
			// 黄色ToolStripMenuItem
			// 
			this.黄色ToolStripMenuItem.Name = "黄色ToolStripMenuItem";
			this.黄色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.黄色ToolStripMenuItem.Text = "黄色";
			this.黄色ToolStripMenuItem.Click += new System.EventHandler(this.黄色ToolStripMenuItem_Click);
			// 
			// 绿色ToolStripMenuItem
			// 
			this.绿色ToolStripMenuItem.Name = "绿色ToolStripMenuItem";
			this.绿色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.绿色ToolStripMenuItem.Text = "绿色";
			this.绿色ToolStripMenuItem.Click += new System.EventHandler(this.绿色ToolStripMenuItem_Click);
			// 
			// 青色ToolStripMenuItem
			// 
			this.青色ToolStripMenuItem.Name = "青色ToolStripMenuItem";
			this.青色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.青色ToolStripMenuItem.Text = "青色";
			this.青色ToolStripMenuItem.Click += new System.EventHandler(this.青色ToolStripMenuItem_Click);
			// 
			// 蓝色ToolStripMenuItem
			// 
			this.蓝色ToolStripMenuItem.Name = "蓝色ToolStripMenuItem";
			this.蓝色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.蓝色ToolStripMenuItem.Text = "蓝色";
			this.蓝色ToolStripMenuItem.Click += new System.EventHandler(this.蓝色ToolStripMenuItem_Click);
			// 
			// 紫色ToolStripMenuItem
			// 
			this.紫色ToolStripMenuItem.Name = "紫色ToolStripMenuItem";
			this.紫色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.紫色ToolStripMenuItem.Text = "紫色";
			this.紫色ToolStripMenuItem.Click += new System.EventHandler(this.紫色ToolStripMenuItem_Click);
			// 
			// 白色ToolStripMenuItem
			// 
			this.白色ToolStripMenuItem.Name = "白色ToolStripMenuItem";
			this.白色ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.白色ToolStripMenuItem.Text = "白色";
			this.白色ToolStripMenuItem.Click += new System.EventHandler(this.白色ToolStripMenuItem_Click);
			// 
			// 七彩渐变ToolStripMenuItem
			// 
			this.七彩渐变ToolStripMenuItem.Name = "七彩渐变ToolStripMenuItem";
			this.七彩渐变ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.七彩渐变ToolStripMenuItem.Text = "七彩渐变";
			this.七彩渐变ToolStripMenuItem.Click += new System.EventHandler(this.七彩渐变ToolStripMenuItem_Click);
			// 
			// 退出ToolStripMenuItem1
			// 
			this.退出ToolStripMenuItem1.Name = "退出ToolStripMenuItem1";
			this.退出ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
			this.退出ToolStripMenuItem1.Text = "退出";
			this.退出ToolStripMenuItem1.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
			// 
			// mainNotifyIcon
			// 
			this.mainNotifyIcon.ContextMenuStrip = this.contextMenuStrip1;
			this.mainNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("mainNotifyIcon.Icon")));
			this.mainNotifyIcon.Text = "H01V2";
			this.mainNotifyIcon.Visible = true;
			this.mainNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mainNotifyIcon_MouseClick);
			// 
			// buttonPower
			// 
			this.buttonPower.BackColor = System.Drawing.Color.Transparent;
			this.buttonPower.BackgroundImage = global::SOLTEVIA.Properties.Resources.Alogout默认;
			this.buttonPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonPower.FlatAppearance.BorderSize = 0;
			this.buttonPower.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonPower.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPower.Location = new System.Drawing.Point(1392, 24);
			this.buttonPower.Margin = new System.Windows.Forms.Padding(0);
			this.buttonPower.Name = "buttonPower";
			this.buttonPower.Size = new System.Drawing.Size(40, 40);
			this.buttonPower.TabIndex = 135;
			this.buttonPower.UseVisualStyleBackColor = false;
			this.buttonPower.Click += new System.EventHandler(this.buttonPower_Click);
			this.buttonPower.MouseEnter += new System.EventHandler(this.buttonPower_MouseEnter);
			this.buttonPower.MouseLeave += new System.EventHandler(this.buttonPower_MouseLeave);
			// 
			// buttonHelp
			// 
			this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
			this.buttonHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonHelp.FlatAppearance.BorderSize = 0;
			this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonHelp.Location = new System.Drawing.Point(1305, 743);
			this.buttonHelp.Margin = new System.Windows.Forms.Padding(0);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(130, 22);
			this.buttonHelp.TabIndex = 138;
			this.buttonHelp.UseVisualStyleBackColor = false;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// ucDevice1
			// 
			this.ucDevice1.BackColor = System.Drawing.Color.Transparent;
			this.ucDevice1.BackgroundImage = global::SOLTEVIA.Properties.Resources.A0硬件列表;
			this.ucDevice1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ucDevice1.Location = new System.Drawing.Point(0, 0);
			this.ucDevice1.Margin = new System.Windows.Forms.Padding(0);
			this.ucDevice1.Name = "ucDevice1";
			this.ucDevice1.Size = new System.Drawing.Size(180, 800);
			this.ucDevice1.TabIndex = 136;
			// 
			// ucAbout1
			// 
			this.ucAbout1.BackgroundImage = global::SOLTEVIA.Properties.Resources.A0关于;
			this.ucAbout1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ucAbout1.Location = new System.Drawing.Point(180, 0);
			this.ucAbout1.Margin = new System.Windows.Forms.Padding(0);
			this.ucAbout1.Name = "ucAbout1";
			this.ucAbout1.Size = new System.Drawing.Size(1274, 800);
			this.ucAbout1.TabIndex = 137;
			this.ucAbout1.Visible = false;
			// 
			// Form1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(34)))), ((int)(((byte)(39)))));
			this.BackgroundImage = global::SOLTEVIA.Properties.Resources.A0无设备;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(1454, 800);
			this.Controls.Add(this.ucDevice1);
			this.Controls.Add(this.ucAbout1);
			this.Controls.Add(this.buttonPower);
			this.Controls.Add(this.buttonHelp);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "H01V2";
			this.Activated += new System.EventHandler(this.Form1_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.NotifyIcon mainNotifyIcon;
		private System.Windows.Forms.Button buttonPower;
		private UCDevice ucDevice1;
		private UCAbout ucAbout1;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ToolStripMenuItem 随系统启动ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 颜色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 红色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 橙色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 黄色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 绿色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 青色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 蓝色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 紫色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 白色ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 七彩渐变ToolStripMenuItem;
	}
}
