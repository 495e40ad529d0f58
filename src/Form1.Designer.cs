namespace FATaskWebDAVprog
{
	partial class Form1
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem_WebDAV = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_NetCut = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Setting = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Finish = new System.Windows.Forms.ToolStripMenuItem();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "FlashAir";
			this.notifyIcon1.Visible = true;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_WebDAV,
            this.ToolStripMenuItem_NetCut,
            this.ToolStripMenuItem_Setting,
            this.ToolStripMenuItem_Finish});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(147, 92);
			// 
			// ToolStripMenuItem_WebDAV
			// 
			this.ToolStripMenuItem_WebDAV.Name = "ToolStripMenuItem_WebDAV";
			this.ToolStripMenuItem_WebDAV.Size = new System.Drawing.Size(146, 22);
			this.ToolStripMenuItem_WebDAV.Text = "FlashAir接続";
			this.ToolStripMenuItem_WebDAV.Click += new System.EventHandler(this.ToolStripMenuItem_WebDAV_Click);
			// 
			// ToolStripMenuItem_NetCut
			// 
			this.ToolStripMenuItem_NetCut.Name = "ToolStripMenuItem_NetCut";
			this.ToolStripMenuItem_NetCut.Size = new System.Drawing.Size(146, 22);
			this.ToolStripMenuItem_NetCut.Text = "FlashAir切断";
			this.ToolStripMenuItem_NetCut.Click += new System.EventHandler(this.ToolStripMenuItem_NetCut_Click);
			// 
			// ToolStripMenuItem_Setting
			// 
			this.ToolStripMenuItem_Setting.Name = "ToolStripMenuItem_Setting";
			this.ToolStripMenuItem_Setting.Size = new System.Drawing.Size(146, 22);
			this.ToolStripMenuItem_Setting.Text = "設定";
			this.ToolStripMenuItem_Setting.Click += new System.EventHandler(this.ToolStripMenuItem_Setting_Click);
			// 
			// ToolStripMenuItem_Finish
			// 
			this.ToolStripMenuItem_Finish.Name = "ToolStripMenuItem_Finish";
			this.ToolStripMenuItem_Finish.Size = new System.Drawing.Size(146, 22);
			this.ToolStripMenuItem_Finish.Text = "終了";
			this.ToolStripMenuItem_Finish.Click += new System.EventHandler(this.ToolStripMenuItem_Finish_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(12, 12);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(179, 20);
			this.comboBox1.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(197, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 54);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.comboBox1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_WebDAV;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Finish;
		public System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_NetCut;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Setting;
		private System.Windows.Forms.Timer timer1;
	}
}
