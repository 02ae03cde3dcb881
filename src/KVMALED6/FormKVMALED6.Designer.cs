namespace SOLTEVIA.KVMALED6
{
	partial class FormKVMALED6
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
			this.labelDevice = new System.Windows.Forms.Label();
			this.labelCount = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelDevice
			// 
			this.labelDevice.ForeColor = System.Drawing.Color.White;
			this.labelDevice.Location = new System.Drawing.Point(40, 40);
			this.labelDevice.Name = "labelDevice";
			this.labelDevice.Size = new System.Drawing.Size(400, 24);
			this.labelDevice.Text = "KVMALED6";
			// 
			// labelCount
			// 
			this.labelCount.ForeColor = System.Drawing.Color.White;
			this.labelCount.Location = new System.Drawing.Point(40, 80);
			this.labelCount.Name = "labelCount";
			this.labelCount.Size = new System.Drawing.Size(400, 24);
			this.labelCount.Text = "已应答 0 次";
			// 
			// FormKVMALED6
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(34)))), ((int)(((byte)(39)))));
			this.ClientSize = new System.Drawing.Size(1274, 800);
			this.Controls.Add(this.labelDevice);
			this.Controls.Add(this.labelCount);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(180, 0);
			this.Name = "FormKVMALED6";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "KVMALED6";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormKVMALED6_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormKVMALED6_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormKVMALED6_MouseUp);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelDevice;
		private System.Windows.Forms.Label labelCount;
	}
}
