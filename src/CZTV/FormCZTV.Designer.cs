namespace SOLTEVIA.CZTV
{
	partial class FormCZTV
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
			this.labelName = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
			this.labelName.ForeColor = System.Drawing.Color.White;
			this.labelName.Location = new System.Drawing.Point(40, 40);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(640, 40);
			this.labelName.Text = "CZTV";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(40, 100);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(320, 240);
			// 
			// FormCZTV
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(34)))), ((int)(((byte)(39)))));
			this.ClientSize = new System.Drawing.Size(1274, 800);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(180, 0);
			this.Name = "FormCZTV";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CZTV";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormCZTV_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormCZTV_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormCZTV_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
